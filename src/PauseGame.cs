/*
 * Runs a pause menu, its options panel, an in-game help panel and a yes/no confirmation dialog
 * from one script placed on many UI objects. Start picks each instance's role from its
 * GameObject's name and sets the matching ThisIs flag. Update then runs only that role's per-frame
 * work, and OnClick starts MyCoroutine, which branches on the same flags. Instances communicate
 * through static fields: the pause flag, which confirmation is pending, the tutorial animation
 * requests and the current settings. The instance named PauseMenuBackGround loads settings from
 * PlayerPrefs at start, and the Voltar instance writes them back.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class PauseGame : MonoBehaviour
{
    public AudioSource CameraAudioSource;
    public AudioClip ClickSound;
    public Color DefaultColor;
    public Color ClickColor;
    public Text ThisText;
    public bool ThisIsPauseMenuBackGround;
    public bool ThisIsResumir;
    public bool ThisIsVoltarAoMenuMP;
    public bool ThisIsVoltarAoMenuPrincipal;
    public bool ThisIsOpcoes;
    public bool ThisIsSairDoJogo;
    public bool ThisIsSim;
    public bool ThisIsNao;
    public bool ThisIsVoltar;
    public bool ThisIsAjuda;
    public bool ThisIsTutorialInGame;
    public bool ThisIsTutorialInGameShow;
    public bool ThisIsCameraSlider;
    public bool ThisIsFPSToogle;
    public bool ThisIsJoystickSlider;
    public bool ThisIsVolumeSlider;
    public Text JogoPausadoText;
    public Text SimNaoText;
    /// <summary>
    /// These three statics record which action the yes/no dialog will confirm. Each button that
    /// opens the dialog sets exactly one of them and clears the other two, and Nao clears all
    /// three.
    /// </summary>
    [NonSerialized]
    public static bool VoltarAoMenuMP;
    [NonSerialized]
    public static bool VoltarAoMenuPrincipal;
    [NonSerialized]
    public static bool SairDoJogo;
    /// <summary>
    /// Shared pause flag. It is set when Escape or Space opens the menu and cleared by Resumir a
    /// second after the menu starts closing; while it is true, those keys do nothing.
    /// </summary>
    [NonSerialized]
    public static bool GamePaused;
    public GameObject PauseMenuGO;
    public GameObject SimNaoGroupGO;
    public GameObject OpcoesGO;
    public GameObject BotoesPrincipaisGO;
    public GameObject TutorialInGameGO;
    /// <summary>
    /// Per-instance animation state for PauseMenuGO: PauseMenuIn grows it and PauseMenuOut shrinks
    /// it, and each clears itself when its bound is reached.
    /// </summary>
    public float PauseMenuScaleEffect = 0.0f;
    public bool PauseMenuIn = false;
    public bool PauseMenuOut = false;
    public float TutorialInGameScaleEffect = 0.0f;
    /// <summary>
    /// Static because the Ajuda and FightArenaTutorial instances request the grow and the shrink,
    /// while the TutorialInGame instance performs them.
    /// </summary>
    [NonSerialized]
    public static bool TutorialInGameIn;
    [NonSerialized]
    public static bool TutorialInGameOut;
    public bool AjudaEffectIncrease;
    public bool AjudaEffectDecrease = false;
    /// <summary>
    /// Stays false for 0.1 s after Start, so slider and toggle instances do not copy their control
    /// values into the statics before the saved settings have been loaded into those controls.
    /// </summary>
    public bool WaitForReceiveValue = false;
    public Slider CameraSlider;
    /// <summary>
    /// Camera setting; Update only ever stores 0 to 3 here from the slider, and it is saved and
    /// loaded as an int.
    /// </summary>
    [NonSerialized]
    public static int CameraValue;
    [NonSerialized]
    public static int FPSShowValue;
    public Toggle FPSShowToogle;
    public GameObject FPSGO;
    /// <summary>
    /// Used as both the x and the y scale of LeftJoystickGO and TouchButtonsGO.
    /// </summary>
    [NonSerialized]
    public static float JoystickScaleValue;
    public Slider JoystickSlider;
    public GameObject LeftJoystickGO;
    public GameObject TouchButtonsGO;
    [NonSerialized]
    public static float VolumeValue;
    public Slider VolumeSlider;

    /// <summary>
    /// A coroutine, so it can wait before enabling WaitForReceiveValue. It needs an object tagged
    /// MainCamera that carries an AudioSource, which OnClick plays the click sound through.
    /// </summary>
    public virtual IEnumerator Start()
    {
        CameraAudioSource = (AudioSource)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(AudioSource));
        // Statics keep their values across scene loads, so the background instance resets the
        // shared flags each time this scene starts. The menu begins collapsed at x and y scale 0,
        // with z kept at 1.
        if (this.gameObject.name == "PauseMenuBackGround")
        {
            ThisIsPauseMenuBackGround = true;
            VoltarAoMenuMP = false;
            VoltarAoMenuPrincipal = false;
            SairDoJogo = false;
            GamePaused = false;
            PauseMenuGO.transform.localScale = new Vector3(0,0,1);
        }
        // Name matches are exact. An object whose name matches none of these gets no role flag,
        // and unless a flag is set in the Inspector, its click does nothing beyond the sound.
        if (this.gameObject.name == "ResumirText")
        {
            ThisIsResumir = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "VoltarAoMenuMPText")
        {
            ThisIsVoltarAoMenuMP = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "VoltarAoMenuPrincipalText")
        {
            ThisIsVoltarAoMenuPrincipal = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "OpcoesText")
        {
            ThisIsOpcoes = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "SairDoJogoText")
        {
            ThisIsSairDoJogo = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "AjudaText")
        {
            ThisIsAjuda = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "TutorialInGame")
        {
            ThisIsTutorialInGame = true;
        }
        if (this.gameObject.name == "VoltarText")
        {
            ThisIsVoltar = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "SimText")
        {
            ThisIsSim = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "NaoText")
        {
            ThisIsNao = true;
            ThisText = (Text)this.GetComponent(typeof(Text));
        }
        if (this.gameObject.name == "FightArenaTutorial")
        {
            ThisIsTutorialInGameShow = true;
        }
        if (this.gameObject.name == "SliderCamera")
        {
            ThisIsCameraSlider = true;
        }
        if (this.gameObject.name == "FPSToggle")
        {
            ThisIsFPSToogle = true;
        }
        if (this.gameObject.name == "SliderJoystick")
        {
            ThisIsJoystickSlider = true;
        }
        if (this.gameObject.name == "SliderVolume")
        {
            ThisIsVolumeSlider = true;
        }
        // PlayerPrefs returns 0 for missing keys, so on a first run the camera setting is 0 and
        // the FPS display is off.
        if (this.gameObject.name == "PauseMenuBackGround")
        {
            CameraValue = PlayerPrefs.GetInt("CameraConfigSaved");
            CameraSlider.value = (float)PlayerPrefs.GetInt("CameraConfigSaved");
            FPSShowValue = PlayerPrefs.GetInt("FPSShowConfigSaved");
            JoystickSlider.value = PlayerPrefs.GetFloat("JoystickScaleConfigSaved");
            JoystickScaleValue = PlayerPrefs.GetFloat("JoystickScaleConfigSaved");
            VolumeSlider.value = PlayerPrefs.GetFloat("VolumeConfigSaved");
            VolumeValue = PlayerPrefs.GetFloat("VolumeConfigSaved");
            // Only a stored 1 shows the FPS object; any other value hides it.
            if (FPSShowValue == 1)
            {
                FPSShowToogle.isOn = true;
                FPSGO.SetActive(true);
            }
            else
            {
                FPSGO.SetActive(false);
                FPSShowToogle.isOn = false;
            }
            // A stored volume of 0 is treated as no saved value, and the listener and slider are
            // set to full volume 1. This also happens if 0 was saved on purpose.
            if (VolumeValue != 0)
            {
                AudioListener.volume = VolumeValue;
            }
            else
            {
                AudioListener.volume = 1;
                VolumeSlider.value = 1;
            }
            // A stored scale of 0 leaves both controls at their scene scale. Otherwise x and y
            // take the stored value and z is kept.
            if (JoystickScaleValue != 0)
            {
                Vector3 vector = LeftJoystickGO.transform.localScale;
                vector.x = JoystickScaleValue;
                LeftJoystickGO.transform.localScale = vector;
                vector = LeftJoystickGO.transform.localScale;
                vector.y = JoystickScaleValue;
                LeftJoystickGO.transform.localScale = vector;
                vector = TouchButtonsGO.transform.localScale;
                vector.x = JoystickScaleValue;
                TouchButtonsGO.transform.localScale = vector;
                vector = TouchButtonsGO.transform.localScale;
                vector.y = JoystickScaleValue;
                TouchButtonsGO.transform.localScale = vector;
            }
        }
        // Only after this wait does Update start reading the controls into the statics.
        yield return new WaitForSeconds(0.1f);
        WaitForReceiveValue = true;
    }

    /// <summary>
    /// Runs each role's per-frame branch, guarded by its flag. Most branches touch only this
    /// instance's objects, but the slider and toggle branches write the shared setting statics.
    /// </summary>
    public virtual void Update()
    {
        // Grows the menu at 5 units per second on x and y. For example, at 0.02 s per frame each
        // step adds 0.1, so the scale goes from 0 to 1 in about 10 frames. A step that overshoots
        // past 1 is pulled back by the background instance's clamp below.
        if (this.PauseMenuIn)
        {
            // Growth continues only while both axes are below 1; once either axis reaches 1, the
            // flag clears.
            if ((double)this.PauseMenuGO.transform.localScale.x < 1.0 && (double)this.PauseMenuGO.transform.localScale.y < 1.0)
            {
                double num = (double)this.PauseMenuGO.transform.localScale.x + 5.0 * (double)Time.deltaTime;
                Vector3 vector = this.PauseMenuGO.transform.localScale;
                vector.x = (float)num;
                this.PauseMenuGO.transform.localScale = vector;
                double num2 = (double)this.PauseMenuGO.transform.localScale.y + 5.0 * (double)Time.deltaTime;
                vector = this.PauseMenuGO.transform.localScale;
                vector.y = (float)num2;
                this.PauseMenuGO.transform.localScale = vector;
            }
            else
            {
                this.PauseMenuIn = false;
            }
        }
        // Shrinks at the same rate. The last step can go below 0: for example, 0.03 minus 0.1
        // gives -0.07, which the clamp below resets to 0.
        if (this.PauseMenuOut)
        {
            if ((double)this.PauseMenuGO.transform.localScale.x > 0.0 && (double)this.PauseMenuGO.transform.localScale.y > 0.0)
            {
                double num3 = (double)this.PauseMenuGO.transform.localScale.x - 5.0 * (double)Time.deltaTime;
                Vector3 vector = this.PauseMenuGO.transform.localScale;
                vector.x = (float)num3;
                this.PauseMenuGO.transform.localScale = vector;
                double num4 = (double)this.PauseMenuGO.transform.localScale.y - 5.0 * (double)Time.deltaTime;
                vector = this.PauseMenuGO.transform.localScale;
                vector.y = (float)num4;
                this.PauseMenuGO.transform.localScale = vector;
            }
            else
            {
                this.PauseMenuOut = false;
            }
        }
        // Only the background instance clamps PauseMenuGO's x and y back to exactly 1 or 0 after
        // an overshoot.
        if (this.ThisIsPauseMenuBackGround)
        {
            if ((double)this.PauseMenuGO.transform.localScale.x >= 1.0 && (double)this.PauseMenuGO.transform.localScale.y >= 1.0)
            {
                int num5 = 1;
                Vector3 vector = this.PauseMenuGO.transform.localScale;
                vector.x = (float)num5;
                this.PauseMenuGO.transform.localScale = vector;
                int num6 = 1;
                vector = this.PauseMenuGO.transform.localScale;
                vector.y = (float)num6;
                this.PauseMenuGO.transform.localScale = vector;
            }
            if ((double)this.PauseMenuGO.transform.localScale.x <= 0.0 && (double)this.PauseMenuGO.transform.localScale.y <= 0.0)
            {
                int num7 = 0;
                Vector3 vector = this.PauseMenuGO.transform.localScale;
                vector.x = (float)num7;
                this.PauseMenuGO.transform.localScale = vector;
                int num8 = 0;
                vector = this.PauseMenuGO.transform.localScale;
                vector.y = (float)num8;
                this.PauseMenuGO.transform.localScale = vector;
            }
        }
        print(VoltarAoMenuMP);
        // Escape or Space opens the menu only when the game is not already paused. The menu is
        // activated before the grow starts, and any shrink in progress is cancelled.
        if (this.ThisIsPauseMenuBackGround)
        {
            if ((Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Space)) && !GamePaused)
            {
                GamePaused = true;
                this.PauseMenuGO.SetActive(true);
                this.PauseMenuIn = true;
                this.PauseMenuOut = false;
            }
            if ((double)this.PauseMenuGO.transform.localScale.x >= 1.0 && (double)this.PauseMenuGO.transform.localScale.y >= 1.0)
            {
                int num9 = 1;
                Vector3 vector = this.PauseMenuGO.transform.localScale;
                vector.x = (float)num9;
                this.PauseMenuGO.transform.localScale = vector;
                int num10 = 1;
                vector = this.PauseMenuGO.transform.localScale;
                vector.y = (float)num10;
                this.PauseMenuGO.transform.localScale = vector;
            }
        }
        // Pulses the Ajuda text between scale 1 and 1.25 at 1 unit per second, about 0.25 s each
        // way. Reaching or passing a bound flips the direction, and between the bounds the current
        // direction holds. A starting scale of 1 or less starts by growing.
        if (this.ThisIsAjuda)
        {
            if ((double)this.gameObject.transform.localScale.x <= 1.0)
            {
                this.AjudaEffectIncrease = true;
                this.AjudaEffectDecrease = false;
            }
            if ((double)this.gameObject.transform.localScale.x >= 1.25)
            {
                this.AjudaEffectDecrease = true;
                this.AjudaEffectIncrease = false;
            }
            if (this.AjudaEffectIncrease)
            {
                double num11 = (double)this.gameObject.transform.localScale.x + (double)Time.deltaTime;
                Vector3 vector = this.gameObject.transform.localScale;
                vector.x = (float)num11;
                this.gameObject.transform.localScale = vector;
                double num12 = (double)this.gameObject.transform.localScale.y + (double)Time.deltaTime;
                vector = this.gameObject.transform.localScale;
                vector.y = (float)num12;
                this.gameObject.transform.localScale = vector;
            }
            if (this.AjudaEffectDecrease)
            {
                double num13 = (double)this.gameObject.transform.localScale.x - (double)Time.deltaTime;
                Vector3 vector = this.gameObject.transform.localScale;
                vector.x = (float)num13;
                this.gameObject.transform.localScale = vector;
                double num14 = (double)this.gameObject.transform.localScale.y - (double)Time.deltaTime;
                vector = this.gameObject.transform.localScale;
                vector.y = (float)num14;
                this.gameObject.transform.localScale = vector;
            }
        }
        // Uses the same grow, shrink and clamp scheme as the pause menu. Here the requests come
        // through the static TutorialInGameIn and TutorialInGameOut flags, which this instance
        // clears when done.
        if (this.ThisIsTutorialInGame)
        {
            if (PauseGame.TutorialInGameIn)
            {
                if ((double)this.TutorialInGameGO.transform.localScale.x < 1.0 && (double)this.TutorialInGameGO.transform.localScale.y < 1.0)
                {
                    double num15 = (double)this.TutorialInGameGO.transform.localScale.x + 5.0 * (double)Time.deltaTime;
                    Vector3 vector = this.TutorialInGameGO.transform.localScale;
                    vector.x = (float)num15;
                    this.TutorialInGameGO.transform.localScale = vector;
                    double num16 = (double)this.TutorialInGameGO.transform.localScale.y + 5.0 * (double)Time.deltaTime;
                    vector = this.TutorialInGameGO.transform.localScale;
                    vector.y = (float)num16;
                    this.TutorialInGameGO.transform.localScale = vector;
                }
                else
                {
                    PauseGame.TutorialInGameIn = false;
                }
            }
            if (PauseGame.TutorialInGameOut)
            {
                if ((double)this.TutorialInGameGO.transform.localScale.x > 0.0 && (double)this.TutorialInGameGO.transform.localScale.y > 0.0)
                {
                    double num17 = (double)this.TutorialInGameGO.transform.localScale.x - 5.0 * (double)Time.deltaTime;
                    Vector3 vector = this.TutorialInGameGO.transform.localScale;
                    vector.x = (float)num17;
                    this.TutorialInGameGO.transform.localScale = vector;
                    double num18 = (double)this.TutorialInGameGO.transform.localScale.y - 5.0 * (double)Time.deltaTime;
                    vector = this.TutorialInGameGO.transform.localScale;
                    vector.y = (float)num18;
                    this.TutorialInGameGO.transform.localScale = vector;
                }
                else
                {
                    PauseGame.TutorialInGameOut = false;
                }
            }
            if ((double)this.TutorialInGameGO.transform.localScale.x >= 1.0 && (double)this.TutorialInGameGO.transform.localScale.y >= 1.0)
            {
                int num19 = 1;
                Vector3 vector = this.TutorialInGameGO.transform.localScale;
                vector.x = (float)num19;
                this.TutorialInGameGO.transform.localScale = vector;
                int num20 = 1;
                vector = this.TutorialInGameGO.transform.localScale;
                vector.y = (float)num20;
                this.TutorialInGameGO.transform.localScale = vector;
            }
            if ((double)this.TutorialInGameGO.transform.localScale.x <= 0.0 && (double)this.TutorialInGameGO.transform.localScale.y <= 0.0)
            {
                int num21 = 0;
                Vector3 vector = this.TutorialInGameGO.transform.localScale;
                vector.x = (float)num21;
                this.TutorialInGameGO.transform.localScale = vector;
                int num22 = 0;
                vector = this.TutorialInGameGO.transform.localScale;
                vector.y = (float)num22;
                this.TutorialInGameGO.transform.localScale = vector;
            }
        }
        // Only exact slider values 0, 1, 2 or 3 update CameraValue; any other value leaves the
        // last one in place.
        if (this.ThisIsCameraSlider && this.WaitForReceiveValue)
        {
            if ((double)this.CameraSlider.value == 0.0)
            {
                CameraValue = 0;
            }
            if ((double)this.CameraSlider.value == 1.0)
            {
                CameraValue = 1;
            }
            if ((double)this.CameraSlider.value == 2.0)
            {
                CameraValue = 2;
            }
            if ((double)this.CameraSlider.value == 3.0)
            {
                CameraValue = 3;
            }
        }
        // Mirrors the toggle into FPSShowValue and the FPS object every frame once values have
        // been received.
        if (this.ThisIsFPSToogle && this.WaitForReceiveValue)
        {
            if (this.FPSShowToogle.isOn)
            {
                FPSShowValue = 1;
                FPSGO.SetActive(true);
            }
            else
            {
                FPSShowValue = 0;
                FPSGO.SetActive(false);
            }
        }
        // Applies the slider value every frame as the x and y scale of both on-screen control
        // objects, with z untouched. It also keeps the value in JoystickScaleValue for saving.
        if (this.ThisIsJoystickSlider && this.WaitForReceiveValue)
        {
            JoystickScaleValue = JoystickSlider.value;
            double num23 = (double)this.JoystickSlider.value;
            Vector3 vector = this.LeftJoystickGO.transform.localScale;
            vector.x = (float)num23;
            this.LeftJoystickGO.transform.localScale = vector;
            double num24 = (double)this.JoystickSlider.value;
            vector = LeftJoystickGO.transform.localScale;
            vector.y = (float)num24;
            LeftJoystickGO.transform.localScale = vector;
            double num25 = (double)this.JoystickSlider.value;
            vector = this.TouchButtonsGO.transform.localScale;
            vector.x = (float)num25;
            this.TouchButtonsGO.transform.localScale = vector;
            double num26 = (double)this.JoystickSlider.value;
            vector = this.TouchButtonsGO.transform.localScale;
            vector.y = (float)num26;
            this.TouchButtonsGO.transform.localScale = vector;
        }
        // Volume changes take effect at once through AudioListener.volume, but they are only
        // written to PlayerPrefs when Voltar is clicked.
        if (this.ThisIsVolumeSlider && this.WaitForReceiveValue)
        {
            VolumeValue = this.VolumeSlider.value;
            AudioListener.volume = this.VolumeSlider.value;
        }
    }

    /// <summary>
    /// Tints the button text while it is pressed. This needs ThisText, which Start fills only for
    /// the text roles, so other objects need it set in the Inspector.
    /// </summary>
    public virtual void OnPointerDown()
    {
        this.ThisText.color = this.ClickColor;
    }

    public virtual void OnPointerUp()
    {
        this.ThisText.color = this.DefaultColor;
    }

    /// <summary>
    /// Plays the click through the camera's AudioSource; the role's action then runs in
    /// MyCoroutine.
    /// </summary>
    public virtual void OnClick()
    {
        this.CameraAudioSource.PlayOneShot(ClickSound);
        this.StartCoroutine(MyCoroutine());
    }

    /// <summary>
    /// Runs the clicked role's action after a 0.1 s delay. The role checks are separate ifs, so an
    /// instance with several flags set would run each matching block in order.
    /// </summary>
    public virtual IEnumerator MyCoroutine()
    {
        yield return new WaitForSeconds(0.1f);
        // The menu shrinks for 1 s before GamePaused clears and the menu is deactivated. The
        // shrink itself takes about 0.2 s at 5 units per second, so the rest is a hold.
        if (this.ThisIsResumir)
        {
            this.PauseMenuOut = true;
            yield return new WaitForSeconds(1f);
            GamePaused = false;
            this.PauseMenuGO.SetActive(false);
        }
        // Opens the yes/no dialog with its prompt and marks which action Sim will confirm.
        if (this.ThisIsVoltarAoMenuMP)
        {
            this.SimNaoGroupGO.SetActive(true);
            this.SimNaoText.text = "Ir ao menu Multijogador?";
            VoltarAoMenuMP = true;
            VoltarAoMenuPrincipal = false;
            SairDoJogo = false;
        }
        if (this.ThisIsVoltarAoMenuPrincipal)
        {
            this.SimNaoGroupGO.SetActive(true);
            this.SimNaoText.text = "Voltar ao menu principal?";
            VoltarAoMenuPrincipal = true;
            SairDoJogo = false;
            VoltarAoMenuMP = false;
        }
        // The new panel is activated first and the old one is hidden after a frame-length wait. If
        // this object sits under BotoesPrincipaisGO, hiding it stops this coroutine, so that step
        // must stay last.
        if (this.ThisIsOpcoes)
        {
            this.OpcoesGO.SetActive(true);
            yield return new WaitForSeconds(0.001f);
            this.BotoesPrincipaisGO.SetActive(false);
        }
        if (this.ThisIsSairDoJogo)
        {
            this.SimNaoGroupGO.SetActive(true);
            this.SimNaoText.text = "Sair do jogo?";
            SairDoJogo = true;
            VoltarAoMenuPrincipal = false;
            VoltarAoMenuMP = false;
        }
        // Closing the options saves all four settings from the statics to PlayerPrefs. It then
        // switches back to the main buttons in the same show-then-hide order.
        if (this.ThisIsVoltar)
        {
            PlayerPrefs.SetInt("CameraConfigSaved", CameraValue);
            PlayerPrefs.SetInt("FPSShowConfigSaved", FPSShowValue);
            PlayerPrefs.SetFloat("JoystickScaleConfigSaved", JoystickScaleValue);
            PlayerPrefs.SetFloat("VolumeConfigSaved", VolumeValue);
            this.BotoesPrincipaisGO.SetActive(true);
            yield return new WaitForSeconds(0.001f);
            this.OpcoesGO.SetActive(false);
        }
        // Shows the help panel and, through the static flag, asks the TutorialInGame instance to
        // grow it.
        if (this.ThisIsAjuda)
        {
            this.TutorialInGameGO.SetActive(true);
            TutorialInGameIn = true;
            yield return new WaitForSeconds(0.001f);
            this.BotoesPrincipaisGO.SetActive(false);
        }
        // Requests the shrink and waits 0.3 s for it to finish; at 5 units per second the shrink
        // needs 0.2 s. It then restores the main buttons before hiding the panel.
        if (this.ThisIsTutorialInGameShow)
        {
            TutorialInGameOut = true;
            yield return new WaitForSeconds(0.3f);
            this.BotoesPrincipaisGO.SetActive(true);
            yield return new WaitForSeconds(0.001f);
            this.TutorialInGameGO.SetActive(false);
        }
        // Acts on whichever confirmation flag is set; if none is set, Sim does nothing.
        if (ThisIsSim)
        {
            // A host also unregisters from the master server, while a client only disconnects.
            // After 0.1 s the LoadingScreenMenus scene is loaded. VoltarAoMenuPrincipal follows
            // the same path with a different SceneNumber.
            if (VoltarAoMenuMP)
            {
                if (Network.isServer)
                {
                    Network.Disconnect();
                    MasterServer.UnregisterHost();
                }
                if (Network.isClient)
                {
                    Network.Disconnect();
                }
                EVMEVEXMultiplayerManager.Jogar = false;
                yield return new WaitForSeconds(0.1f);
                LoadingScreenMenus.SceneNumber = 0;
                Application.LoadLevel("LoadingScreenMenus");
            }
            if (VoltarAoMenuPrincipal)
            {
                if (Network.isServer)
                {
                    Network.Disconnect();
                    MasterServer.UnregisterHost();
                }
                if (Network.isClient)
                {
                    Network.Disconnect();
                }
                EVMEVEXMultiplayerManager.Jogar = false;
                yield return new WaitForSeconds(0.1f);
                LoadingScreenMenus.SceneNumber = 4;
                Application.LoadLevel("LoadingScreenMenus");
            }
            // Disconnects the same way, then quits the application after 0.1 s; Application.Quit
            // has no effect in the editor.
            if (SairDoJogo)
            {
                if (Network.isServer)
                {
                    Network.Disconnect();
                    MasterServer.UnregisterHost();
                }
                if (Network.isClient)
                {
                    Network.Disconnect();
                }
                yield return new WaitForSeconds(0.1f);
                Application.Quit();
            }
        }
        // Cancels the dialog: clears every pending confirmation and hides it.
        if (this.ThisIsNao)
        {
            SairDoJogo = false;
            VoltarAoMenuPrincipal = false;
            VoltarAoMenuMP = false;
            this.SimNaoGroupGO.SetActive(false);
        }
    }

    public virtual void Main()
    {
    }
}
