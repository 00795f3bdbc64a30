using UnityEngine;

public class GameOverTrig : MonoBehaviour {
    public bool isGameOver;

    /// <summary>
    /// Lies under the level: the run ends when the character falls into it.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Char")
        {
            isGameOver = true;
        }
    }
}
