using UnityEngine;
using UnityEngine.SceneManagement;

public class Health : MonoBehaviour
{
    public GameObject health;
    // Start is called before the first frame update
    void Start()
    {
        if(Constant.GetInstance.getChannel()=="overseas"){
            SceneManager.LoadScene("Home");
            return;
        }
        health.SetActive(true);
        Invoke("DownHealth", 2.5f);
    }

    void DownHealth()
    {
        SceneManager.LoadScene("Home");
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
