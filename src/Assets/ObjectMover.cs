/*
 * Slides the object horizontally at moveSpeed each frame and wraps it to the opposite bound once
 * it passes one, giving an endless scroll.
 */
using UnityEngine;

public class ObjectMover : MonoBehaviour
{
    public bool goesRight = false;
    public float moveSpeed = 1f;
    public float leftPoint = -30f;
    public float rightPoint = 30f;

    void Start()
    {
        
    }

    void Update()
    {
        if (!goesRight)
        {
            // deltaTime already reflects timeScale, so multiplying by it again makes speed vary
            // with timeScale squared; at timeScale 0.5 the object moves at a quarter speed.
            gameObject.transform.position += Vector3.left * moveSpeed * Time.deltaTime * Time.timeScale;

            if (gameObject.transform.position.x < leftPoint)
            {
                gameObject.transform.position = new Vector3(rightPoint, gameObject.transform.position.y, gameObject.transform.position.z);
            }

            return;
        }

        gameObject.transform.position += Vector3.right * moveSpeed * Time.deltaTime * Time.timeScale;

        if (gameObject.transform.position.x > rightPoint)
        {
            gameObject.transform.position = new Vector3(leftPoint, gameObject.transform.position.y, gameObject.transform.position.z);
        }
    }
}
