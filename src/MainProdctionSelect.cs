/*
 * Runs the title and mode-select scenes of a Unity app, plus small helpers for a voice guide, a
 * text label, outbound links and a sound toggle. The title scene fills MainStatus defaults from
 * text resources, loads every saved setting from PlayerPrefs into SaveData statics, and keeps the
 * shared BGM in AudioManagerControl running. On first launch it also seeds the saved slots from
 * the defaults and saves them. Scene changes all follow one pattern: play the closing animation on
 * changeEffObj, then call Application.LoadLevel once the target scene is fully streamed and the
 * animation has stopped. The select scene shows the saved slot titles and turns a short tap into
 * the roulette scene and a hold of 0.5 s into the setting scene, recording the chosen slot in
 * MainStatus.modeNum.
 */
using UnityEngine;

/// <summary>
/// 制作モード選択処理.
/// </summary>
public class MainProdctionSelect : MonoBehaviour {
    /// <summary>
    /// モード選択状態.
    /// </summary>
    private enum SelectState {
        /// <summary>
        /// Start waits for the opening animation and Playing accepts input. The load states and
        /// BackTitle wait to switch scenes, so input is ignored once a change is under way.
        /// </summary>
        Start, Playing, LoadRoulette, LoadSetting, BackTitle,
    };

    public GameObject changeEffObj;
    private SelectState state;
    /// <summary>
    /// Hold time in seconds that separates a tap, which goes to the roulette, from a long press,
    /// which goes to the setting scene.
    /// </summary>
    private float touchLongTime = 0.5f;
    /// <summary>
    /// True while a slot button is held; OdaiSelect1-3 set it, and a release or drag-out clears it.
    /// </summary>
    private bool touchFl = false;
    /// <summary>
    /// Seconds the current press has been held; a nonzero value when touchFl drops means a tap was
    /// completed.
    /// </summary>
    private float touchCount = 0;

    public Transform freeMode1LabelObj;
    public Transform freeMode2LabelObj;
    public Transform freeMode3LabelObj;
    private UILabel freeMode1Label;
    private UILabel freeMode2Label;
    private UILabel freeMode3Label;


    /// <summary>
    /// Starts the reveal animation, which Update watches in the Start state, and shows each saved
    /// slot title. An empty saved string, which is what PlayerPrefs returns for a missing key,
    /// keeps the label text set in the scene.
    /// </summary>
    void Start() {
        changeEffObj.SetActive(true);
        changeEffObj.GetComponent<Animation>().Play("kw_common_change_open");

        freeMode1Label = freeMode1LabelObj.GetComponent<UILabel>();
        string mode1LabelStr = SaveData.odaiFree1Save;
        if (mode1LabelStr != string.Empty) {
            freeMode1Label.text = mode1LabelStr;
        }

        freeMode2Label = freeMode2LabelObj.GetComponent<UILabel>();
        string mode2LabelStr = SaveData.odaiFree2Save;
        if (mode2LabelStr != string.Empty) {
            freeMode2Label.text = mode2LabelStr;
        }

        freeMode3Label = freeMode3LabelObj.GetComponent<UILabel>();
        string mode3LabelStr = SaveData.odaiFree3Save;
        if (mode3LabelStr != string.Empty) {
            freeMode3Label.text = mode3LabelStr;
        }
    }

    void Update() {
        switch (state) {
            case SelectState.Start:
                // Once the opening animation ends, the effect object is hidden so it no longer
                // covers the buttons, and selection is allowed.
                if (!changeEffObj.GetComponent<Animation>().isPlaying) {
                    state = SelectState.Playing;
                    changeEffObj.SetActive(false);
                }

                break;

            case SelectState.Playing:

                // Worked case: a press held 0.3 s leaves touchCount near 0.3, and the release
                // takes the else branch to the roulette. A hold that reaches 0.5 s goes to the
                // setting scene instead. The check runs before the increment, so the switch
                // happens on the frame after the count passes 0.5.
                if (touchFl) {
                    if (touchCount >= touchLongTime) {
                        PlayChangeEffect();
                        state = SelectState.LoadSetting;
                    }
                    touchCount += Time.deltaTime;
                }
                else {
                    // touchCount is reset so the tap is acted on only once; the long-press path
                    // does not need this because the state leaves Playing.
                    if (touchCount > 0) {
                        PlayChangeEffect();
                        state = SelectState.LoadRoulette;
                        touchCount = 0;
                    }
                }

                // Escape, which Unity also reports for the Android back button, returns to the
                // title through the same guarded path as the back button.
                if (Input.GetKeyDown(KeyCode.Escape)) {
                    BackAction();
                }

                break;

            case SelectState.LoadRoulette:
                // Both conditions must hold: the scene data must be fully streamed (progress 1)
                // and the closing animation must have ended, so the screen stays covered until the
                // switch.
                if (Application.GetStreamProgressForLevel("Roulette") >= 1) {
                    if (!changeEffObj.GetComponent<Animation>().isPlaying) {
                        Application.LoadLevel("Roulette");
                    }
                }

                break;

            case SelectState.LoadSetting:
                if (Application.GetStreamProgressForLevel("OdaiSetting") >= 1) {
                    if (!changeEffObj.GetComponent<Animation>().isPlaying) {
                        Application.LoadLevel("OdaiSetting");
                    }
                }
                break;

            case SelectState.BackTitle:
                if (Application.GetStreamProgressForLevel("Title") >= 1) {
                    if (!changeEffObj.GetComponent<Animation>().isPlaying) {
                        Application.LoadLevel("Title");
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 切り替えエフェクト再生.
    /// </summary>
    private void PlayChangeEffect() {
        // The object must be reactivated because Update's Start case hid it; the load states then
        // poll this animation's isPlaying.
        changeEffObj.SetActive(true);
        changeEffObj.GetComponent<Animation>().Play("kw_common_change_close");
    }

    
    /// <summary>お題選択１が押されたら.</summary>
    private void OdaiSelect1() {
        // Slots 1 to 3 only start the press timer; Update decides between roulette and setting
        // when the press ends or lasts long enough.
        MainStatus.modeNum = 1;
        touchFl = true;
    }
    /// <summary>お題選択２が押されたら.</summary>
    private void OdaiSelect2() {
        MainStatus.modeNum = 2;
        touchFl = true;
    }
    /// <summary>お題選択３が押されたら.</summary>
    private void OdaiSelect3() {
        MainStatus.modeNum = 3;
        touchFl = true;
    }
    /// <summary>お題選択４が押されたら.</summary>
    private void OdaiSelect4() {
        // Slot 4 has no long-press path: it goes straight to the roulette, and only while Playing,
        // so taps during a transition are ignored.
        if (state != SelectState.Playing) {
            return;
        }
        MainStatus.modeNum = 4;
        PlayChangeEffect();
        state = SelectState.LoadRoulette;
    }
    /// <summary>タッチを外したら.</summary>
    private void OdaiSelectRelease() {
        // touchCount is left as it is so that Update can read it as a finished tap.
        touchFl = false;
    }
    /// <summary>ドラッグして離れたら.</summary>
    private void OdaiSelectOut() {
        // Dragging off the button cancels the press: with touchCount at zero, Update sees neither
        // a tap nor a long press.
        touchFl = false;
        touchCount = 0;
    }

    /// <summary>
    /// 戻るボタンを押したら、選択を戻る.
    /// </summary>
    public void BackAction() {
        // This guard stops the back action from restarting the closing animation or replacing a
        // scene change that was already chosen.
        if (state != SelectState.Playing) {
            return;
        }
        PlayChangeEffect();
        state = SelectState.BackTitle;
    }
}

/// <summary>
/// モード選択の音声ガイド処理.
/// </summary>
public class VoiceControlSelect : MonoBehaviour {
    /// <summary>
    /// 音声ガイドの状態.
    /// </summary>
    private enum VoiceState {
        /// <summary>
        /// The guide plays two clips in order through the main camera's AudioSource. It waits 0.2
        /// s, plays the first clip, waits for it to end, waits 1.5 s, plays the second, then stays
        /// in End. The state field starts at FirstInterval, the enum's default value.
        /// </summary>
        FirstInterval, First, SecondInterval, Second, End,
    };

    public AudioClip firstVoice;
    public AudioClip secondVoice;

    private float intervalFirst = 0.2f;
    private float intervalSecond = 1.5f;

    private AudioSource cameraAudio;
    /// <summary>
    /// Both intervals share this timer. It is reset to 0 when the first clip starts and does not
    /// advance during playback, so the second wait counts from zero.
    /// </summary>
    private float timer = 0;
    private VoiceState state;

    void Start() {
        cameraAudio = Camera.main.GetComponent<AudioSource>();
    }

    void Update() {
        switch (state) {
            case VoiceState.FirstInterval:

                // インターバル
                if (timer >= intervalFirst) {
                    // The threshold is checked before deltaTime is added, so playback starts on
                    // the first frame after the timer reaches the interval.
                    timer = 0;
                    cameraAudio.clip = firstVoice;
                    cameraAudio.Play();
                    state = VoiceState.First;
                }
                else {
                    // カウントアップ
                    timer += Time.deltaTime;
                }

                break;

            case VoiceState.First:

                // 再生中か
                if (cameraAudio.GetComponent<AudioSource>().isPlaying == false) {
                    state = VoiceState.SecondInterval;
                }

                break;

            case VoiceState.SecondInterval:

                // インターバル
                if (timer >= intervalSecond) {
                    timer = 0;
                    cameraAudio.clip = secondVoice;
                    cameraAudio.Play();
                    state = VoiceState.Second;
                }
                else {
                    // カウントアップ
                    timer += Time.deltaTime;
                }

                break;

            case VoiceState.Second:

                // 再生中か
                if (cameraAudio.GetComponent<AudioSource>().isPlaying == false) {
                    state = VoiceState.End;
                }

                break;

            case VoiceState.End:

                break;
        }
    }
}

/// <summary>
/// テキストファイル読み込み.
/// </summary>
public class LoadTextFile : MonoBehaviour {
    public Transform labelObj;

    void Start() {
        TextAsset textAsset = (TextAsset)Resources.Load("Text/kw_text_odai1_fukidasi", typeof(TextAsset));
        string textLines = textAsset.text;

        // Example: a file containing "a, b ,c" becomes ["a","b","c"] and the label shows "b". The
        // file needs at least two entries, or breakLines[1] throws IndexOutOfRangeException.
        string[] breakLines = textLines.Split(',');
        for (int i = 0; i < breakLines.Length; i++) {
            breakLines[i] = breakLines[i].Trim();
        }

        UILabel label = labelObj.GetComponent<UILabel>();
        label.text = breakLines[1];
    }

    void Update() {

    }

}

/// <summary>
/// メインのタイトルシーン.
/// </summary>
public class MainProductionTitle : MonoBehaviour {

    /// <summary>タイトルシーンの状態定義.</summary>
    private enum TitleState {
        /// <summary>
        /// Start waits for the opening animation, Play accepts the start button and Escape, and End
        /// waits to load the Select scene.
        /// </summary>
        Start,
        Play,
        End,
    };

    /// <summary>BGM.</summary>
    public AudioClip bgm;

    public GameObject changeEffObj;
    private TitleState state;

    void Start() {
        // SetDefault must run before Load, because on first launch Load seeds the slots from
        // MainStatus.fukidasiDef1-3, which SetDefault fills.
        SetDefault();
        Load();
        changeEffObj.SetActive(true);
        changeEffObj.GetComponent<Animation>().Play("kw_common_change_open");

        // The clip is replaced only when it differs, and Play is called only when it is stopped,
        // so returning to the title keeps the shared BGM going without a restart.
        if (AudioManagerControl.bgmAudio.clip != bgm || AudioManagerControl.bgmAudio.clip == null) {
            AudioManagerControl.SetSound(bgm);
        }
        if (AudioManagerControl.bgmAudio.isPlaying == false) {
            AudioManagerControl.bgmAudio.Play();
        }
    }

    void Update() {
        switch (state) {
            case TitleState.Start:
                if (!changeEffObj.GetComponent<Animation>().isPlaying) {
                    changeEffObj.SetActive(false);
                    state = TitleState.Play;
                }

                break;

            case TitleState.Play:
                if (Input.GetKeyDown(KeyCode.Escape)) {
                    Application.Quit();
                }
                break;

            case TitleState.End:
                // Uses the same rule as the select scene: Select must be fully streamed and the
                // closing animation must have finished.
                if (Application.GetStreamProgressForLevel("Select") >= 1) {
                    if (!changeEffObj.GetComponent<Animation>().isPlaying) {
                        Application.LoadLevel("Select");
                    }
                }
                break;
        }
    }

    void OnGUI() {

    }

    /// <summary>
    /// スタートボタンが押された時の通知メソッド.
    /// </summary>
    public void PushStart() {
        // The press is ignored until the opening animation has ended, and after one press has
        // already started the change to End.
        if (state != TitleState.Play) {
            return;
        }
        // 切り替え中でないか
        if (!changeEffObj.activeSelf) {
            changeEffObj.SetActive(true);
            changeEffObj.GetComponent<Animation>().Play("kw_common_change_close");
            state = TitleState.End;
        }
    }

    /// <summary>
    /// データロード処理.
    /// </summary>
    public static void Load() {
        // A key that was never written reads back as 0 or an empty string, so on first launch
        // firstStart is 0 and the slot counts drop to the clamp below.
        SaveData.firstStart = PlayerPrefs.GetInt(SaveData.firstStartKey);
        SaveData.odaiFree1Save = PlayerPrefs.GetString(SaveData.odaiFree1Key);
        SaveData.odaiFree2Save = PlayerPrefs.GetString(SaveData.odaiFree2Key);
        SaveData.odaiFree3Save = PlayerPrefs.GetString(SaveData.odaiFree3Key);
        SaveData.matoNumFree1Save = PlayerPrefs.GetInt(SaveData.matoNumFree1Key);
        SaveData.matoNumFree2Save = PlayerPrefs.GetInt(SaveData.matoNumFree2Key);
        SaveData.matoNumFree3Save = PlayerPrefs.GetInt(SaveData.matoNumFree3Key);
        for (int i = 0; i < 8; i++) {
            // Array entries use the key plus the index, for example wakuFree1Key + 3 for entry 3,
            // with eight entries per slot. Save writes the same names, so the two lists must
            // change together.
            SaveData.wakuFree1Save[i] = PlayerPrefs.GetString(SaveData.wakuFree1Key + i);
            SaveData.wakuFree2Save[i] = PlayerPrefs.GetString(SaveData.wakuFree2Key + i);
            SaveData.wakuFree3Save[i] = PlayerPrefs.GetString(SaveData.wakuFree3Key + i);
            SaveData.fukidasiFree1Save[i] = PlayerPrefs.GetString(SaveData.fukidasiFree1Key + i);
            SaveData.fukidasiFree2Save[i] = PlayerPrefs.GetString(SaveData.fukidasiFree2Key + i);
            SaveData.fukidasiFree3Save[i] = PlayerPrefs.GetString(SaveData.fukidasiFree3Key + i);
            SaveData.panelColorFree1Save[i] = PlayerPrefs.GetInt(SaveData.panelColorFree1Key + i);
            SaveData.panelColorFree2Save[i] = PlayerPrefs.GetInt(SaveData.panelColorFree2Key + i);
            SaveData.panelColorFree3Save[i] = PlayerPrefs.GetInt(SaveData.panelColorFree3Key + i);
        }

        // 万が一のための安全措置
        if (SaveData.matoNumFree1Save < 2) {
            SaveData.matoNumFree1Save = 2;
        }
        if (SaveData.matoNumFree2Save < 2) {
            SaveData.matoNumFree2Save = 2;
        }
        if (SaveData.matoNumFree3Save < 2) {
            SaveData.matoNumFree3Save = 2;
        }


        // 初回起動
        if (SaveData.firstStart != 1) {
            SetDefaultStatus(1, 1);
            SetDefaultStatus(2, 2);
            SetDefaultStatus(3, 3);

            SaveData.firstStart = 1;
            Save();
        }
        
        Debug.Log("Load OK!!");
    }

    /// <summary>
    /// データセーブ処理.
    /// </summary>
    public static void Save() {
        // Writes every value that Load reads, under the same keys and index suffixes, so a Save
        // followed by a Load round-trips each slot.
        PlayerPrefs.SetInt(SaveData.firstStartKey, SaveData.firstStart);
        PlayerPrefs.SetString(SaveData.odaiFree1Key, SaveData.odaiFree1Save);
        PlayerPrefs.SetString(SaveData.odaiFree2Key, SaveData.odaiFree2Save);
        PlayerPrefs.SetString(SaveData.odaiFree3Key, SaveData.odaiFree3Save);
        PlayerPrefs.SetInt(SaveData.matoNumFree1Key, SaveData.matoNumFree1Save);
        PlayerPrefs.SetInt(SaveData.matoNumFree2Key, SaveData.matoNumFree2Save);
        PlayerPrefs.SetInt(SaveData.matoNumFree3Key, SaveData.matoNumFree3Save);
        for (int i = 0; i < 8; i++) {
            PlayerPrefs.SetString(SaveData.wakuFree1Key + i, SaveData.wakuFree1Save[i]);
            PlayerPrefs.SetString(SaveData.wakuFree2Key + i, SaveData.wakuFree2Save[i]);
            PlayerPrefs.SetString(SaveData.wakuFree3Key + i, SaveData.wakuFree3Save[i]);
            PlayerPrefs.SetString(SaveData.fukidasiFree1Key + i, SaveData.fukidasiFree1Save[i]);
            PlayerPrefs.SetString(SaveData.fukidasiFree2Key + i, SaveData.fukidasiFree2Save[i]);
            PlayerPrefs.SetString(SaveData.fukidasiFree3Key + i, SaveData.fukidasiFree3Save[i]);
            PlayerPrefs.SetInt(SaveData.panelColorFree1Key + i, SaveData.panelColorFree1Save[i]);
            PlayerPrefs.SetInt(SaveData.panelColorFree2Key + i, SaveData.panelColorFree2Save[i]);
            PlayerPrefs.SetInt(SaveData.panelColorFree3Key + i, SaveData.panelColorFree3Save[i]);
        }
        Debug.Log("Save OK!!");
    }

    /// <summary>
    /// データ初期化（更新に必要そうな物だけ）.
    /// </summary>
    private void SetDefault() {
        // Each resource is a comma-separated list; its entries are trimmed and the first six go
        // into MainStatus.fukidasiDef1-3. The loop runs over textLines1.Length, so files 2 and 3
        // need at least as many entries as file 1, and every file needs at least six.
        TextAsset textAsset1 = (TextAsset)Resources.Load("Text/kw_text_odai1_fukidasi", typeof(TextAsset));
        TextAsset textAsset2 = (TextAsset)Resources.Load("Text/kw_text_odai2_fukidasi", typeof(TextAsset));
        TextAsset textAsset3 = (TextAsset)Resources.Load("Text/kw_text_odai3_fukidasi", typeof(TextAsset));
        string[] textLines1 = textAsset1.text.Split(',');
        string[] textLines2 = textAsset2.text.Split(',');
        string[] textLines3 = textAsset3.text.Split(',');
        for (int i = 0; i < textLines1.Length; i++) {
            textLines1[i] = textLines1[i].Trim();
            textLines2[i] = textLines2[i].Trim();
            textLines3[i] = textLines3[i].Trim();
        }

        for (int i = 0; i < 6; i++) {
            MainStatus.fukidasiDef1[i] = textLines1[i];
            MainStatus.fukidasiDef2[i] = textLines2[i];
            MainStatus.fukidasiDef3[i] = textLines3[i];
        }
    }

    /// <summary>
    /// デフォルト状態に戻す.
    /// </summary>
    /// <param name="setSaveNo">set save no.</param>
    /// <param name="defaultNo">set default no.</param>
    public static void SetDefaultStatus(int setSaveNo, int defaultNo) {
        // defaultNo picks the source set and setSaveNo picks the target slot, so
        // SetDefaultStatus(2, 2) copies set 2 into slot 2. For a defaultNo outside 1-3 the
        // temporaries stay as an empty string, null entries and 0. For a setSaveNo outside 1-3
        // nothing is written.
        string odaiTmp = string.Empty;
        string[] wakuTmp = new string[8];
        string[] fukidasiTmp = new string[8];
        int matoNumTmp = 0;
        switch (defaultNo) {
            case 1:
                odaiTmp = MainStatus.odaiDef1;
                matoNumTmp = MainStatus.matoNumDef1;
                for (int i = 0; i < 8; i++) {
                    // Eight entries are copied from each default array, so every wakuDef and
                    // fukidasiDef array needs at least eight elements.
                    wakuTmp[i] = MainStatus.wakuDef1[i];
                    fukidasiTmp[i] = MainStatus.fukidasiDef1[i];
                }
                break;
            case 2:
                odaiTmp = MainStatus.odaiDef2;
                matoNumTmp = MainStatus.matoNumDef2;
                for (int i = 0; i < 8; i++) {
                    wakuTmp[i] = MainStatus.wakuDef2[i];
                    fukidasiTmp[i] = MainStatus.fukidasiDef2[i];
                }
                break;
            case 3:
                odaiTmp = MainStatus.odaiDef3;
                matoNumTmp = MainStatus.matoNumDef3;
                for (int i = 0; i < 8; i++) {
                    wakuTmp[i] = MainStatus.wakuDef3[i];
                    fukidasiTmp[i] = MainStatus.fukidasiDef3[i];
                }
                break;
        }
        switch (setSaveNo) {
            case 1:
                SaveData.matoNumFree1Save = matoNumTmp;
                SaveData.odaiFree1Save = odaiTmp;
                for (int i = 0; i < 8; i++) {
                    SaveData.wakuFree1Save[i] = wakuTmp[i];
                    SaveData.fukidasiFree1Save[i] = fukidasiTmp[i];
                }
                for (int i = 0; i < 8; i++) {
                    // Panel colours are reset to their own index, 0 through 7, one per entry.
                    SaveData.panelColorFree1Save[i] = i;
                }
                break;
            case 2:
                SaveData.matoNumFree2Save = matoNumTmp;
                SaveData.odaiFree2Save = odaiTmp;
                for (int i = 0; i < 8; i++) {
                    SaveData.wakuFree2Save[i] = wakuTmp[i];
                    SaveData.fukidasiFree2Save[i] = fukidasiTmp[i];
                }
                for (int i = 0; i < 8; i++) {
                    SaveData.panelColorFree2Save[i] = i;
                }
                break;
            case 3:
                SaveData.matoNumFree3Save = matoNumTmp;
                SaveData.odaiFree3Save = odaiTmp;
                for (int i = 0; i < 8; i++) {
                    SaveData.wakuFree3Save[i] = wakuTmp[i];
                    SaveData.fukidasiFree3Save[i] = fukidasiTmp[i];
                }
                for (int i = 0; i < 8; i++) {
                    SaveData.panelColorFree3Save[i] = i;
                }
                break;
        }
    }
}

/// <summary>
/// URL open 処理.
/// </summary>
public class OpenURL : MonoBehaviour {

    void Start() {
    }

    void Update() {
    }

    /// <summary>
    /// リンク処理（開発元）.
    /// </summary>
    public void OpenNORVORA() {
        // Each of these methods passes its fixed address straight to Application.OpenURL, which
        // opens it through the platform.
        Application.OpenURL("https://www.developer.example/");
    }

    /// <summary>
    /// リンク処理（放送局）.
    /// </summary>
    public void OpenIXNOTRA() {
        Application.OpenURL("https://www.broadcaster.example/");
    }

    /// <summary>
    /// リンク処理（企画）.
    /// </summary>
    public void OpenLambda() {
        Application.OpenURL("https://www.planning.example/");
    }

    /// <summary>
    /// リンク処理（YouTube）.
    /// </summary>
    public void OpenIXNOTRAYouTube() {
        Application.OpenURL("https://www.youtube.com/user/examplechannel");
    }

    /// <summary>
    /// リンク処理（チャンネルオープン）.
    /// </summary>
    public void OpenChannelOpen() {
        Application.OpenURL("https://www.broadcaster-form.example/~form/post.php");
    }
}

/// <summary>
/// サウンドボタンの制御.
/// </summary>
public class SoundButtonAction : MonoBehaviour {
    public Transform soundBtObj;
    private AudioSource cameraAudio;

    private UISprite soundBtSprite;

    void Start() {
        soundBtSprite = soundBtObj.GetComponent<UISprite>();
        ChangeSoundButtonSprite();

        cameraAudio = Camera.main.GetComponent<AudioSource>();
    }

    void Update() {

    }

    /// <summary>
    /// サウンドのON/OFF状態をセット.
    /// </summary>
    public void SetSoundActive() {
        // The stored value is the switch: 0, which is also what a missing key reads as, means
        // sound on; 1 means off; each call flips it. Turning sound off mutes the listener and
        // stops the camera's clip, and turning it on restores the listener and restarts the BGM.
        int soundOff = PlayerPrefs.GetInt(SaveData.soundOffKey);
        if (soundOff == 0) {
            PlayerPrefs.SetInt(SaveData.soundOffKey, 1);
            AudioManagerControl.SetListenerActive(false);
            if (cameraAudio.isPlaying) {
                cameraAudio.Stop();
            }
        }
        else {
            PlayerPrefs.SetInt(SaveData.soundOffKey, 0);
            AudioManagerControl.SetListenerActive(true);
            AudioManagerControl.bgmAudio.Play();
        }
        ChangeSoundButtonSprite();
    }

    /// <summary>
    /// サウンドボタンの画像状態を変更.
    /// </summary>
    private void ChangeSoundButtonSprite() {
        // Reads the stored flag rather than a field, so the sprite matches the saved setting both
        // on Start and after each toggle.
        int soundOff = PlayerPrefs.GetInt(SaveData.soundOffKey);
        if (soundOff == 0) {
            soundBtSprite.spriteName = "kw_title_btn_on";
        }
        else {
            soundBtSprite.spriteName = "kw_title_btn_off";
        }
    }

}
