using UnityEngine;

public class ButtonShare : MonoBehaviour
{
    void OnMouseDown()
    {
        int stars = 0;
        // num counts from 1, so it reports one level beyond those with at least one star. stars
        // adds up the stars stored for all thirty slots.
        int num = 1;
        for (int i = 1; i < 31; i++)
        {
            string level = "custom" + i;
            int state = PlayerPrefs.GetInt(level, 0);
            stars += state;
            if (state >= 1)
            {
                num += 1;
            }

        }
        // The message carries the level count and the star total, for example 4 and 7 after three
        // levels with 3, 2 and 2 stars.
        string  text = "我已经开始玩第" + num + "关了！一共获得了" + stars + "颗星星！你能超越我吗？";
        EasySDK.CallShare(text);
    }
}
