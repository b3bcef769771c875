/*
 * On click, asks EasySDK to open its feedback call.
 */
using UnityEngine;

public class ButtonReturn : MonoBehaviour
{
    void OnMouseDown()
    {
        EasySDK.CallFeedBack();
   }
}
