/*
 * Drives a 0 to 60 gauge, where each increase adds 10. Reaching the maximum resets the gauge,
 * raises the static OnSpecialMotion flag and loads SpecialMotion_lannevo three seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class SliderControll_lannevo : MonoBehaviour
{
    Slider hpSlider;
    void OnReturnScene()
    {

        SceneManager.LoadScene("SpecialMotion_lannevo");

    }
    // Start is called before the first frame update
    void Start()
    {
        this.hpSlider = GetComponent<Slider>();
        var sliderMax = 60;
        var defaultHP = 0;
        this.hpSlider.maxValue = sliderMax;
        this.hpSlider.value = defaultHP;

    }
    public void OnGauge_inc()
    {
        this.hpSlider.value += 10; //ゲージはこの値だけ増えます

        if (this.hpSlider.value >= this.hpSlider.maxValue)
        {
            this.hpSlider.value = 0;
            OnSpecialMotion = true;
            // Invoke looks OnReturnScene up by name, so renaming that method silently breaks the
            // scene change.
            Invoke("OnReturnScene", 3.0f);
            

        }
    }
    public void OnGauge_dec()
    {
        this.hpSlider.value -= 20;

    }

    public static bool OnSpecialMotion;
}
