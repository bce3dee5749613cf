/*
 * Records purchases as PlayerPrefs integer flags: a themes purchase sets "pro_themes" to 1, and a
 * pro purchase sets "free_mode" to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using UnityEngine.Events;
using UnityEngine.Purchasing.Security;

public class IAPManager : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {

    }

    public void ThemesPurchased() {
        PlayerPrefs.SetInt("pro_themes", 1);
    }

    public void ProPurchased() {
        PlayerPrefs.SetInt("free_mode", 0);
    }
}
