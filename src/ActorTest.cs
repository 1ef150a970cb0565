using UnityEngine;

public class ActorTest : MonoBehaviour
{
    public Actor actor;

    public GameObject obj;

    public GameObject act;


    /// <summary>
    /// Q builds a 256x256 preview at (1000,1000). A and D then move the returned actor one unit per
    /// frame, once Q has returned one.
    /// </summary>
    void Update()
    {
        if( Input.GetKeyDown(KeyCode.Q) )
        {
            act = actor.Init(256, 256, 1000, 1000, obj);
        }

        if (act != null && Input.GetKey(KeyCode.A))
        {
            Vector3 temp = act.transform.position;

            temp.x++;

            act.transform.position = temp;
        }

        if(act != null && Input.GetKey(KeyCode.D))
        {
            Vector3 temp = act.transform.position;

            temp.x--;

            act.transform.position = temp;
        }
    }


    
}
