using UnityEngine;

/// <summary>
/// An empty MonoBehaviour that only holds references to guiBack and guiKariera.
/// </summary>
public class GUIController : MonoBehaviour
{

    public GUIBack guiBack;
    public GUIKariera guiKariera;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnGUI()
    {
       
    }
}
