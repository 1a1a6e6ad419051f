/*
 * Builds a cycle of unlocked weapons and lets the J key step through it. Start marks Gun0 and Gun1
 * as unlocked and shows only weapon_[0]. Each frame, GunAddFunc appends to weapon any weapon_
 * entry whose "GunN" flag is 1, once and in index order. Gun_switch then moves activation from the
 * active entry in weapon to the next one, wrapping around to the first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class game_play : MonoBehaviour
{
	public List<GameObject> weapon;

	public GameObject[] weapon_;

	private int i;

	public float timerss;

	private void Start()
	{
		this.timerss = 0f;
		PlayerPrefs.SetInt("Gun0", 1);
		PlayerPrefs.SetInt("Gun1", 1);
		for (int j = 0; j < this.weapon_.Length; j++)
		{
			if (j == 0)
			{
				this.weapon_[j].SetActive(true);
			}
			else
			{
				this.weapon_[j].SetActive(false);
			}
		}
	}

	private void Update()
	{
		this.timerss += Time.deltaTime;
		this.GunAddFunc();
		if (Input.GetKeyDown(KeyCode.J))
		{
			this.Gun_switch();
		}
	}

	public void Gun_switch()
	{
		for (int i = 0; i < this.weapon.Count; i++)
		{
			// With zero or one weapons there is nothing to switch to, so the loop changes nothing.
			if (this.weapon.Count > 1)
			{
				// Example: with three weapons and weapon[1] active, weapon[2] becomes active, and
				// with weapon[2] active the next check wraps to weapon[0]. The break keeps the
				// loop from reaching the newly activated weapon and switching again.
				if (this.weapon[i].activeSelf && i <= this.weapon.Count - 2)
				{
					this.weapon[i + 1].SetActive(true);
					this.weapon[i].SetActive(false);
					break;
				}
				if (this.weapon[i].activeSelf && i == this.weapon.Count - 1)
				{
					this.weapon[0].SetActive(true);
					this.weapon[i].SetActive(false);
					break;
				}
			}
		}
	}

	public void GunAddFunc()
	{
		// Contains keeps each weapon from being added twice, even though this runs every frame.
		// weapon_ must hold at least six entries for these index reads.
		if (PlayerPrefs.GetInt("Gun0") == 1 && !this.weapon.Contains(this.weapon_[0]))
		{
			this.weapon.Add(this.weapon_[0]);
		}
		if (PlayerPrefs.GetInt("Gun1") == 1 && !this.weapon.Contains(this.weapon_[1]))
		{
			this.weapon.Add(this.weapon_[1]);
		}
		if (PlayerPrefs.GetInt("Gun2") == 1 && !this.weapon.Contains(this.weapon_[2]))
		{
			this.weapon.Add(this.weapon_[2]);
		}
		if (PlayerPrefs.GetInt("Gun3") == 1 && !this.weapon.Contains(this.weapon_[3]))
		{
			this.weapon.Add(this.weapon_[3]);
		}
		if (PlayerPrefs.GetInt("Gun4") == 1 && !this.weapon.Contains(this.weapon_[4]))
		{
			this.weapon.Add(this.weapon_[4]);
		}
		if (PlayerPrefs.GetInt("Gun5") == 1 && !this.weapon.Contains(this.weapon_[5]))
		{
			this.weapon.Add(this.weapon_[5]);
		}
	}
}
