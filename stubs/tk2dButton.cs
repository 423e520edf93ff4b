// Stand-in for 2D Toolkit's tk2dButton, which no registry serves: a scene aims it at an object and a
// message, and a tap sends that message while the button is enabled. The scripts lock and unlock a
// step by switching enabled.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    /// <summary>The player's tap; false when the button is locked and the tap did nothing.</summary>
    public bool tap()
    {
        bool unlocked = enabled;
        if (unlocked && targetObject != null) targetObject.SendMessage(messageName);
        return unlocked;
    }
}
