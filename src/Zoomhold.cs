using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Zoomhold : MonoBehaviour
{
    public Slider sliderVAlues;

    public GameObject SliderObject;

    public FPSPlayer fps;

    public float sliderCurrentValue;

    public float slidernextvale;

    private Dictionary<int, float> firstZoomFOVs = new Dictionary<int, float>();

    private void Start()
    {
    }

    /// <summary>
    /// Only acts while zoomed. The slider is limited to the ten degrees below the zoomFOV the weapon
    /// had when first zoomed, and its value is written back as the new zoomFOV. Example: zoomFOV 30
    /// gives a range of 20 to 30, and keeps it after the slider moves.
    /// </summary>
    private void Update()
    {
        if (this.fps.zoomed)
        {
            float zoomFOV = this.fps.PlayerWeaponsComponent.weaponOrder[this.fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV;
            Debug.Log(zoomFOV);
            this.firstZoomFOVs.TryAdd(this.fps.PlayerWeaponsComponent.currentWeapon, zoomFOV);
            this.sliderVAlues.maxValue = this.firstZoomFOVs[this.fps.PlayerWeaponsComponent.currentWeapon];
            this.sliderVAlues.minValue = this.sliderVAlues.maxValue - 10f;
            this.fps.PlayerWeaponsComponent.weaponOrder[this.fps.PlayerWeaponsComponent.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV = this.sliderVAlues.value;
        }
    }
}
