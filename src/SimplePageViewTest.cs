/*
 * Wires three buttons to a SimplePageView: one initialises it with C# delegates, and the other two
 * page left and right.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimplePageViewTest : MonoBehaviour
{


    public SimplePageView pageView;

    public Button initBtn;
    public Button leftBtn;
    public Button rightBtn;

    // Start is called before the first frame update
    void Start()
    {
        this.initBtn.onClick.AddListener(()=> {
            
            // Starts on page 5 of 10. The null prefab keeps the view's own itemTemp.
            pageView.Init(5, 10, null, OnInit, OnUpdate, OnStart, OnEnd);

        });

        this.leftBtn.onClick.AddListener(() =>
        {
            pageView.ShowLeft();
        });

        this.rightBtn.onClick.AddListener(() =>
        {
            pageView.ShowRight();
        });

    }

    private void OnInit(GameObject obj)
    {
    }


    private void OnUpdate(int index,GameObject obj)
    {
        
        
        // Each template instance needs a child named "test" holding a Text, which shows the page
        // index, for example Sam 5.
        obj.transform.Find("test").GetComponent<Text>().text = string.Format("Sam {0}", index);
    }

    private void OnStart()
    {
        Debug.Log("OnStart");
    }

    private void OnEnd()
    {
        Debug.Log("OnEnd");
    }
}
