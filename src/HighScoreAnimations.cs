/*
 * Fades the high-score page's logo, buttons, login and register controls in and out by giving
 * every listed Image and Text the same alpha. Update moves curAlpha by 0.25 per frame while fadeIn
 * or fadeOut is set, so a full fade takes four frames. When a fade-in finishes it enables and
 * shows the HighScoresManager page; backToMenu disables that page and starts a fade-out. Nothing
 * in this class sets fadeIn to true, so another component has to start the fade-in.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Utils;

public class HighScoreAnimations : MonoBehaviour {

        /// <summary>
        /// Told to show its page when a fade-in completes, and has its page disabled by backToMenu
        /// before the fade-out starts.
        /// </summary>
        public HighScoresManager highScoresManager;

        public Image logoImage;
        public Image pageContainerImage;

        public Text titleText;
        public Text titleShadowText;

        public Image mainMenuBtnImage;

        public Image newGameBtnImage;

        public Image onlineBtnImage;
        public Image offlineBtnImage;

        public Text onlineBtnText;
        public Text offlineBtnText;

        public Text loginTitleText;
        public Text loginTitleShadowText;

        public Image stayLoggedInToggleBG;
        public Text stayLoggedInText;
        public Text stayLoggedInTextShadow;
        public Image stayLoggedInToggleCheck;

        public Image registerButtonImage;
        public Text registerButtonText;

        public Image loginButtonImage;
        public Text loginButtonText;

        public Image usernameInputImage;
        public Text usernameInputPlaceholder;
        public Text usernameInputText;

        public Image passwordInputImage;
        public Text passwordInputPlaceholder;
        public Text passwordInputText;

        public Image facebookLoginImage;
        public Image twitterLoginImage;
        public Image instagramLoginImage;

        public Text registerTitleText;
        public Text registerTitleTextShadow;

        public Image backButtonImage;
        public Text backButtonText;

        public Image registerPageButtonImage;
        public Text registerPageButtonText;

        public Image registerUsernameBG;
        public Text registerUsernamePlaceholder;
        public Text registerUsernameText;

        public Image registerEmailBG;
        public Text registerEmailPlaceholder;
        public Text registerEmailText;

        public Image registerPasswordBG;
        public Text registerPasswordPlaceholder;
        public Text registerPasswordText;

        public Image scoreBGImage;

        public Image footerBtnImage;
        public Text footerBtnText;

        /// <summary>
        /// If both flags are set, the fadeIn branch wins as long as curAlpha is below 1.
        /// </summary>
        public Boolean fadeIn;
        public Boolean fadeOut;

        public Boolean nextPage;

        /// <summary>
        /// Alpha written to every element; starting from a multiple of 0.25 it lands exactly on 0
        /// and 1, but another start value such as 0.3 steps past 1 (to 1.3) before the checks stop
        /// it.
        /// </summary>
        public float curAlpha;

        /// <summary>
        /// Marks a fade-out started by backToMenu; when it completes, curAlpha is snapped to 0 and
        /// both fade flags are cleared.
        /// </summary>
        public Boolean goBack;

    void Start () {
        // Applies the inspector-set curAlpha at once, so the elements start at that transparency
        // rather than at their own colours.
        updateColor();
    }
    
    // Update is called once per frame
    void Update () {

        // Example: from 0 with fadeIn set, four frames give 0.25, 0.5, 0.75 and 1.0, and the fifth
        // frame reaches the completion branch; the duration depends on frame rate.
        if (fadeIn && curAlpha < 1f)
        {
            curAlpha += 0.25f;
            updateColor();
        }
        else if(fadeOut && curAlpha > 0f)
        {
            curAlpha -= 0.25f;
            updateColor();
        }
        else if(fadeOut && !(curAlpha > 0f))
        {
            // Clearing fadeOut makes this completion branch run only once per fade-out.
            fadeOut = false;
            if(goBack == true)
            {
                goBack = false;
                curAlpha = 0f;
                fadeIn = false;
                fadeOut = false;
            }
        }
        else if(fadeIn && !(curAlpha < 1f))
        {
            // Clearing fadeIn first means showPage is called once, not on every later frame.
            fadeIn = false;
            highScoresManager.pageEnabled = true;
            highScoresManager.showPage();
        }
    }

    /// <summary>
    /// Only starts the fade-out; this method loads no scene.
    /// </summary>
    public void backToMenu()
    {
            // Disabling the page before fading keeps the HighScoresManager from treating it as
            // active while it fades away.
            highScoresManager.pageEnabled = false;
        
        fadeIn = false;
        fadeOut = true;
        goBack = true;
    }

    /// <summary>
    /// Color is a struct, so each element's colour is copied, its alpha changed, and the copy
    /// assigned back; if any referenced field is unassigned, the access throws and the elements
    /// after it are not updated.
    /// </summary>
    public void updateColor()
    {
        Color tmpColor = logoImage.color;
        tmpColor.a = curAlpha;
        logoImage.color = tmpColor;

        tmpColor = pageContainerImage.color;
        tmpColor.a = curAlpha;
        pageContainerImage.color = tmpColor;

        tmpColor = titleText.color;
        tmpColor.a = curAlpha;
        titleText.color = tmpColor;

        tmpColor = titleShadowText.color;
        tmpColor.a = curAlpha;
        titleShadowText.color = tmpColor;

        tmpColor = onlineBtnImage.color;
        tmpColor.a = curAlpha;
        onlineBtnImage.color = tmpColor;

        tmpColor = offlineBtnImage.color;
        tmpColor.a = curAlpha;
        offlineBtnImage.color = tmpColor;

        tmpColor = mainMenuBtnImage.color;
        tmpColor.a = curAlpha;
        mainMenuBtnImage.color = tmpColor;

        tmpColor = newGameBtnImage.color;
        tmpColor.a = curAlpha;
        newGameBtnImage.color = tmpColor;

        tmpColor = onlineBtnText.color;
        tmpColor.a = curAlpha;
        onlineBtnText.color = tmpColor;

        tmpColor = offlineBtnText.color;
        tmpColor.a = curAlpha;
        offlineBtnText.color = tmpColor;

        tmpColor = footerBtnImage.color;
        tmpColor.a = curAlpha;
        footerBtnImage.color = tmpColor;

        tmpColor = footerBtnText.color;
        tmpColor.a = curAlpha;
        footerBtnText.color = tmpColor;

        tmpColor = loginTitleText.color;
        tmpColor.a = curAlpha;
        loginTitleText.color = tmpColor;

        tmpColor = loginTitleShadowText.color;
        tmpColor.a = curAlpha;
        loginTitleShadowText.color = tmpColor;

        tmpColor = stayLoggedInToggleBG.color;
        tmpColor.a = curAlpha;
        stayLoggedInToggleBG.color = tmpColor;

        tmpColor = stayLoggedInText.color;
        tmpColor.a = curAlpha;
        stayLoggedInText.color = tmpColor;

        tmpColor = stayLoggedInTextShadow.color;
        tmpColor.a = curAlpha;
        stayLoggedInTextShadow.color = tmpColor;

        tmpColor = stayLoggedInToggleCheck.color;
        tmpColor.a = curAlpha;
        stayLoggedInToggleCheck.color = tmpColor;

        tmpColor = registerButtonImage.color;
        tmpColor.a = curAlpha;
        registerButtonImage.color = tmpColor;

        tmpColor = registerButtonText.color;
        tmpColor.a = curAlpha;
        registerButtonText.color = tmpColor;

        tmpColor = loginButtonImage.color;
        tmpColor.a = curAlpha;
        loginButtonImage.color = tmpColor;

        tmpColor = loginButtonText.color;
        tmpColor.a = curAlpha;
        loginButtonText.color = tmpColor;

        tmpColor = usernameInputImage.color;
        tmpColor.a = curAlpha;
        usernameInputImage.color = tmpColor;

        tmpColor = usernameInputText.color;
        tmpColor.a = curAlpha;
        usernameInputText.color = tmpColor;

        tmpColor = usernameInputPlaceholder.color;
        tmpColor.a = curAlpha;
        usernameInputPlaceholder.color = tmpColor;

        tmpColor = passwordInputImage.color;
        tmpColor.a = curAlpha;
        passwordInputImage.color = tmpColor;

        tmpColor = passwordInputText.color;
        tmpColor.a = curAlpha;
        passwordInputText.color = tmpColor;

        tmpColor = passwordInputPlaceholder.color;
        tmpColor.a = curAlpha;
        passwordInputPlaceholder.color = tmpColor;

        tmpColor = facebookLoginImage.color;
        tmpColor.a = curAlpha;
        facebookLoginImage.color = tmpColor;

        tmpColor = twitterLoginImage.color;
        tmpColor.a = curAlpha;
        twitterLoginImage.color = tmpColor;

        tmpColor = instagramLoginImage.color;
        tmpColor.a = curAlpha;
        instagramLoginImage.color = tmpColor;

        tmpColor = scoreBGImage.color;
        tmpColor.a = curAlpha;
        scoreBGImage.color = tmpColor;

        tmpColor = registerTitleText.color;
        tmpColor.a = curAlpha;
        registerTitleText.color = tmpColor;

        tmpColor = registerTitleTextShadow.color;
        tmpColor.a = curAlpha;
        registerTitleTextShadow.color = tmpColor;

        tmpColor = backButtonText.color;
        tmpColor.a = curAlpha;
        backButtonText.color = tmpColor;

        tmpColor = backButtonImage.color;
        tmpColor.a = curAlpha;
        backButtonImage.color = tmpColor;

        tmpColor = registerPageButtonText.color;
        tmpColor.a = curAlpha;
        registerPageButtonText.color = tmpColor;

        tmpColor = registerPageButtonImage.color;
        tmpColor.a = curAlpha;
        registerPageButtonImage.color = tmpColor;

        tmpColor = registerUsernameBG.color;
        tmpColor.a = curAlpha;
        registerUsernameBG.color = tmpColor;

        tmpColor = registerUsernameText.color;
        tmpColor.a = curAlpha;
        registerUsernameText.color = tmpColor;

        tmpColor = registerUsernamePlaceholder.color;
        tmpColor.a = curAlpha;
        registerUsernamePlaceholder.color = tmpColor;

        tmpColor = registerEmailBG.color;
        tmpColor.a = curAlpha;
        registerEmailBG.color = tmpColor;

        tmpColor = registerEmailText.color;
        tmpColor.a = curAlpha;
        registerEmailText.color = tmpColor;

        tmpColor = registerEmailPlaceholder.color;
        tmpColor.a = curAlpha;
        registerEmailPlaceholder.color = tmpColor;

        tmpColor = registerPasswordBG.color;
        tmpColor.a = curAlpha;
        registerPasswordBG.color = tmpColor;

        tmpColor = registerPasswordText.color;
        tmpColor.a = curAlpha;
        registerPasswordText.color = tmpColor;

        tmpColor = registerPasswordPlaceholder.color;
        tmpColor.a = curAlpha;
        registerPasswordPlaceholder.color = tmpColor;

        
        
    }

}
