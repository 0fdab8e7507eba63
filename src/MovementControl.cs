/*
 * Moves this object from the horizontal and vertical axes, raises it after Space until world
 * height 191.6, and handles collisions. Enemy-tagged objects end the game as a loss. Gold-tagged
 * objects add to the shared count kept on GameControl, found by name on each use. Setting
 * gameActive to false stops movement and further pickups.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovementControl : MonoBehaviour
{
    private float speed = 10f;
    public Text goldText;

    private bool isMovingUp;

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("_Scripts").GetComponent<GameControl>().gameActive)
        {
            float inputX = Input.GetAxis("Horizontal");
            float inputZ = Input.GetAxis("Vertical");
            // Multiplying by speed and deltaTime gives units per second; full input at a 0.02 s
            // frame moves 0.2 units.
            inputX *= Time.deltaTime * speed;
            inputZ *= Time.deltaTime * speed;

            transform.Translate(inputX, 0, inputZ);

            if (Input.GetKeyDown(KeyCode.Space))
            {
                isMovingUp = true;
            }

            if (isMovingUp)
            {
                // For deltaTime up to 1, this equals 5 times deltaTime, about 5 units of climb per
                // second.
                transform.Translate(0, Mathf.Lerp(0, 5f, Time.deltaTime), 0);
                // This tests the world position, not local. Pressing Space again restarts the
                // climb.
                if(transform.position.y >= 191.6f)
                {
                    isMovingUp = false;
                }
            }
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag.Equals("Enemy"))
        {
            // Only the first enemy hit while the game is active plays audio and shows the message;
            // later hits only set the flag again.
            if (GameObject.Find("_Scripts").GetComponent<GameControl>().gameActive)
            {
                GameObject.Find("GameMusic").GetComponent<AudioSource>().Stop();
                GameObject.Find("GameOver").GetComponent<AudioSource>().Play();
                goldText.text = "You lost!";
                GetComponent<Rigidbody>().freezeRotation = true;
            }
      
            GameObject.Find("_Scripts").GetComponent<GameControl>().gameActive = false;
        }
        else if (collision.gameObject.tag.Equals("Gold") && GameObject.Find("_Scripts").GetComponent<GameControl>().gameActive)
        {
            // The count is tested before it is incremented, so coins taken at counts 0 and 1 add
            // to it, and the coin taken at count 2 wins without incrementing.
            if (GameObject.Find("_Scripts").GetComponent<GameControl>().collectedGoldAmount == 2)
            {
                goldText.text = "You won!";
                GameObject.Find("_Scripts").GetComponent<GameControl>().gameActive = false;
                GameObject.Find("GameMusic").GetComponent<AudioSource>().Stop();
                GameObject.Find("YouWin").GetComponent<AudioSource>().Play();
                Destroy(collision.gameObject);
                GetComponent<Rigidbody>().freezeRotation = true;
            }
            else
            {
                GameObject.Find("_Scripts").GetComponent<GameControl>().collectedGoldAmount += 1;
                GameObject.Find("Coin").GetComponent<AudioSource>().Play();               
                goldText.text = "Collected Gold Amount: " + GameObject.Find("_Scripts").GetComponent<GameControl>().collectedGoldAmount.ToString();
                Destroy(collision.gameObject);
            }
        }
    }
}
