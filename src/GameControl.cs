using UnityEngine;

public class GameControl : MonoBehaviour
{
    /// <summary>
    /// Other scripts stop input and endings once this is false.
    /// </summary>
    public bool gameActive = true;
    public int collectedGoldAmount;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
