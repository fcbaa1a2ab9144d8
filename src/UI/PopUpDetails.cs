using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A message pop-up with an OK button.
/// </summary>
public class PopUpDetails : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel messageLabel;
    public Action onOk;

    public static void DisplayAlerts(string message, bool autoHide)
    {
        PopUpDetails popUp = Create(string.Empty, message);
        if (autoHide)
        {
            popUp.StartCoroutine(popUp.HideLater());
        }
    }

    /// <summary>
    /// A pop-up whose OK button runs the action.
    /// </summary>
    public static void CreateOkPop(string title, string message, Action onOk)
    {
        Create(title, message).onOk = onOk;
    }

    private static PopUpDetails Create(string title, string message)
    {
        GameObject popUpObject = new GameObject("PopUpDetails");
        PopUpDetails popUp = popUpObject.AddComponent<PopUpDetails>();
        popUp.titleLabel = AddLabel(popUpObject, "Title", title);
        popUp.messageLabel = AddLabel(popUpObject, "Message", message);
        return popUp;
    }

    private static UILabel AddLabel(GameObject parent, string name, string text)
    {
        GameObject labelObject = new GameObject(name);
        labelObject.transform.SetParent(parent.transform);
        UILabel label = labelObject.AddComponent<UILabel>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// The OK button: runs the pop-up's action, if any, and closes it.
    /// </summary>
    public void OnOkPressed()
    {
        if (onOk != null)
        {
            onOk();
        }
        Destroy(gameObject);
    }

    private IEnumerator HideLater()
    {
        yield return new WaitForSeconds(3f);
        Destroy(gameObject);
    }
}
