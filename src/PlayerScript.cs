/*
 * Toggles the fork jack between raised and lowered on each OnClick, setting the Animator's up flag
 * and swapping the lifter button's sprite. Start must run before any click so that the Animator
 * and the button Image are cached.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerScript : MonoBehaviour
{
    public Animator anim;
    private int trafficHitCounter;
    private bool forks_up;
    private Rigidbody rb;
    public GameObject lifter_button;
    public GameObject forkjack;
    public Sprite forksup;
    public Sprite forksdown;
    private Image fork_btn_img;
    private bool targetgot;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Animator set in the Inspector with the one on forkjack.
        anim = forkjack.GetComponent<Animator>();
        forks_up = false;
        rb = gameObject.GetComponent<Rigidbody>();
        fork_btn_img = lifter_button.GetComponent<Image>();
        
    }
    public void OnClick()
    {
        if (!forks_up)
        {
            forks_up = true;
            anim.SetBool("up", true);
            Debug.Log("mai uth raha hu");
            fork_btn_img.sprite = forksdown;
        }
        else if (forks_up)
        {
            forks_up = false;
            anim.SetBool("up", false);
            Debug.Log("mai nahi uth raha hu");
            // Only the lowering branch resets targetgot to false.
            targetgot = false;
            fork_btn_img.sprite = forksup;
        }
    }
}
