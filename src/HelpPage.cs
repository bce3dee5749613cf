/*
 * Pages through eight help images: the arrow handlers move pageNum within 0 to 7 and toggle which
 * arrows are visible, while Update maps pageNum to a sprite every frame. Start hides the left
 * arrow, which assumes pageNum begins at 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class HelpPage : MonoBehaviour
{
    public Sprite page1;
    public Sprite page2;
    public Sprite page3;
    public Sprite page4;
    public Sprite page5;
    public Sprite page6;
    public Sprite page7;
    public Sprite page8;
    public Image pageImg;
    public int pageNum;
    public GameObject leftArrow;
    public GameObject rightArrow;

    void Start()
    {
        leftArrow.SetActive(false);
    }
    public void RightArrow()
    {
        // The check alone would let pageNum reach 8; hiding the right arrow at 7 is what stops a
        // click from going past the last page.
        if (pageNum < 8)
        {
            pageNum++;

            if (pageNum == 7)
                {
                        rightArrow.SetActive(false);
                        leftArrow.SetActive(true);
                }
                else
                {
                        rightArrow.SetActive(true);
                        leftArrow.SetActive(true);
                }
            }
        }

        public void LeftArrow()
        {
            if (pageNum > 0)
            {
                pageNum--;

                if (pageNum == 0)
                {
                    leftArrow.SetActive(false);
                    rightArrow.SetActive(true);   
                }
                else
                {
                    leftArrow.SetActive(true);
                    rightArrow.SetActive(true);
                }
        }
    }

    void Update()
    {
        // A pageNum outside 0 to 7 matches no branch, so the previously shown sprite stays.
        if (pageNum == 0)
        {
            pageImg.sprite = page1;
        }
        if (pageNum == 1)
        {
            pageImg.sprite = page2;
        }
        if (pageNum == 2)
        {
            pageImg.sprite = page3;
        }
        if (pageNum == 3)
        {
            pageImg.sprite = page4;
        }
        if (pageNum == 4)
        {
            pageImg.sprite = page5;
        }
        if (pageNum == 5)
        {
            pageImg.sprite = page6;
        }
        if (pageNum == 6)
        {
            pageImg.sprite = page7;
        }
        if (pageNum == 7)
        {
            pageImg.sprite = page8;
        }
    }
}
