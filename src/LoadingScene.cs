using UnityEngine;

/// <summary>
/// The loading scene's script; a scene sets SceneNumber before it loads "LoadingScene", to say which
/// scene comes next.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;
}
