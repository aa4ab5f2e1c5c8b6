using UnityEngine;
public partial class FlipperController : MonoBehaviour
{
    public string inputName;
    Animator animator;
    // Start is called before the first frame update


    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    
        // Only an axis value of exactly 1 counts as pressed. Partial input keeps the flipper down.
        if(Input.GetAxis(inputName) == 1){
            animator.SetBool("FlipActive", true);
        }else{
           animator.SetBool("FlipActive", false);
        }
    }
}
