/*
 * Grants a reward when a rewarded ad finishes: it listens to the static rewarded-ad events only
 * while enabled, saves the unlock flag "unlock1" and tells the assigned menu to unlock. Its other
 * ad handlers are empty.
 */
using UnityEngine;

public class RewardedScene : MonoBehaviour
{

         GUIStyle buttonStyle;
         GUIStyle labelStyle;
         bool showEnabled;
         public MainMenu menuclass;

        /// <summary>
        /// Subscribing here and removing the same handlers in OnDisable stops handlers stacking up
        /// when the component is re-enabled.
        /// </summary>
        void OnEnable()
        {
            AdinCubeRewardedEventManager.OnAdCompleted += OnAdCompleted;
            AdinCubeRewardedEventManager.OnAdFetched += OnAdFetched;
            AdinCubeRewardedEventManager.OnAdShown += OnAdShown;
            AdinCubeRewardedEventManager.OnError += OnError;
            AdinCubeRewardedEventManager.OnAdClicked += OnAdClicked;
            AdinCubeRewardedEventManager.OnAdHidden += OnAdHidden;
        }

        void OnDisable() {
            AdinCubeRewardedEventManager.OnAdCompleted -= OnAdCompleted;
            AdinCubeRewardedEventManager.OnAdFetched -= OnAdFetched;
            AdinCubeRewardedEventManager.OnAdShown -= OnAdShown;
            AdinCubeRewardedEventManager.OnError -= OnError;
            AdinCubeRewardedEventManager.OnAdClicked -= OnAdClicked;
            AdinCubeRewardedEventManager.OnAdHidden -= OnAdHidden;
        }

	    /// <summary>
	    /// The flag is saved before menuclass.unlock() runs; menuclass must be assigned in the
	    /// Inspector or this throws.
	    /// </summary>
	    public void OnAdCompleted() {

                  PlayerPrefs.SetInt("unlock1",1);
             menuclass.unlock();
            
        }

        void OnAdFetched() {

        }

        void OnAdShown() {

        }

        void OnError(string errorCode) {

        }

        void OnAdClicked() {

        }

        void OnAdHidden() {

        }
    

    /// <summary>
    /// Unity allows GUI.skin only inside OnGUI, so call this from there.
    /// </summary>
    public void CreateStyles()
    {
        buttonStyle = new GUIStyle(GUI.skin.button);
        buttonStyle.fontSize = 50;
        labelStyle = new GUIStyle(GUI.skin.label);
        labelStyle.fontSize = 50;
        labelStyle.normal.textColor = Color.black;

    }
}
