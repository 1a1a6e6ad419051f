using UnityEngine;
using UnityEngine.UI;

public class Zoomhold : MonoBehaviour
{
    public Slider sliderVAlues;

    public GameObject SliderObject;

    public FPSPlayer fps;

    public float sliderCurrentValue;

    public float slidernextvale;

    private void Start()
    {
    }

    /// <summary>
    /// Only acts while zoomed. The slider is limited to the ten degrees below the weapon's zoomFOV,
    /// and its value is written back as the new zoomFOV. Example: zoomFOV 30 gives a range of 20 to
    /// 30.
    /// </summary>
    private void Update()
    {
        if (this.fps.zoomed)
        {
            float zoomFOV = this.fps.PlayerWeaponsComponent.weaponOrder[this.fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV;
            Debug.Log(zoomFOV);
            this.sliderVAlues.maxValue = zoomFOV;
            this.sliderVAlues.minValue = zoomFOV - 10f;
            this.fps.PlayerWeaponsComponent.weaponOrder[this.fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV = this.sliderVAlues.value;
        }
    }
}
