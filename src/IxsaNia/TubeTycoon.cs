namespace IxsaNia
{
	public class TubeTycoon
	{
		public TubeTycoon ()
		{
		}

		/// <summary>
		/// Formats a count with spaces or K, M and Mld suffixes by cutting digits from the rounded
		/// string, with no rounding of the cut digits, e.g. 1234 gives "1 234", 56789 gives "56.7
		/// K", 2345678 gives "2.34 M".
		/// </summary>
		public static string ZamianaStrukturyLiczby(float zmien)
		{

			string zwrot;

			// The branch is chosen on the value as it is printed, so rounding up cannot add a digit.
			zmien = (float)System.Math.Round(zmien, System.MidpointRounding.AwayFromZero);
			// Values under 1000, negatives included, are printed whole with no grouping.
			if(zmien < 1000)
			{
				//Jeœli wartoœæ jest mniejsza ni¿ 1000
				zwrot = string.Empty + zmien.ToString("f0");
			}
			else if(zmien <10000)
			{
				string zmienStr;
				zmienStr = string.Empty + zmien.ToString("f0");
				zwrot = string.Empty + zmienStr[0] + " " + zmienStr[1] + zmienStr[2] + zmienStr[3];
			}
			else if(zmien <1000000)
			{
				//Jeœli wartoœæ jest mniejsza ni¿ 1000 000
				//Poniewa¿ zmiana wartoœci decymalnej jest przy 1 amplitudzie po przecinku 
				//dla wartoœci 999 999 musz¹ zostaæ zmienione dwie amplitudy co spowduje nieprawid³owoœæ
				//wyœwietlaneych wartoœci przy 500 000
				if(zmien < 100000)
				{
					string zmienStr;
					zmienStr = string.Empty + zmien.ToString("f0");
					zwrot = string.Empty + zmienStr[0] + zmienStr[1] + "." +zmienStr[2] + " K";
				}
				else
				{
					string zmienStr;
					zmienStr = string.Empty + zmien.ToString("f0");
					zwrot = string.Empty + zmienStr[0] + zmienStr[1] + zmienStr[2] + "." +zmienStr[3] + " K";
				}
			}
			else if(zmien <10000000)
			{
				string zmienStr;
				zmienStr = string.Empty + zmien.ToString("f0");
				zwrot = string.Empty + zmienStr[0] + "." + zmienStr[1] + zmienStr[2] + " M";
			}
			else if (zmien <100000000)
			{
				//Tak samo jak w 1 000 000
				string zmienStr;
				zmienStr = string.Empty +  zmien.ToString("f0");
				zwrot = string.Empty + zmienStr[0] + zmienStr[1] + "." +zmienStr[2] + " M";
			}
			else if(zmien <1000000000)
			{
				//Tak samo jak 1 000 000
				string zmienStr;
				zmienStr = string.Empty +  zmien.ToString("f0");
				zwrot = string.Empty + zmienStr[0] + zmienStr[1] + zmienStr[2] + "." + zmienStr[3] + " M";
			}
			else if(zmien <10000000000)
			{
				string zmienStr;
				zmienStr = string.Empty +  zmien.ToString("f0");
				zwrot = string.Empty + zmienStr[0] + "." + zmienStr[1] + zmienStr[2] + " Mld";
			}
			else if (zmien <100000000000)
			{
				//Tak samo jak w 1 000 000
				string zmienStr;
				zmienStr = string.Empty +  zmien.ToString("f0");
				zwrot = string.Empty + zmienStr[0] + zmienStr[1] + "." +zmienStr[2] + " Mld";
			}
			else
			{
				// From 100 000 000 000 on only a fixed cap is shown.
				zwrot = ">100 Mld";
			}

			return zwrot;
		}
	}

}
