/*
 * Tracks the main character's derived combat stats as two snapshots. The saved snapshot is taken
 * on enable and on every GameData.OnSaved; the current snapshot is re-sampled every half second.
 * Both use the same calculations over the equipped items and the character's maximum stats, so the
 * properties expose them side by side.
 */
using DZ_RPG_Engine;
using UnityEngine;
public class MainCharacterParamsDelta : MonoBehaviour
{
    #region [fields]
    private float _savedStrength;
    private float _savedArmor;
    private float _savedSpeed;
    private float _savedHealth;
    private float _savedEndurance;
    private float _currentStrength;
    private float _currentArmor;
    private float _currentSpeed;
    private float _currentHealth;
    private float _currentEndurance;
    #endregion

    #region [properties]
    public float SavedStrength
    {
        get { return _savedStrength; }
    }
    public float SavedArmor
    {
        get { return _savedArmor; }
    }
    public float SavedSpeed
    {
        get { return _savedSpeed; }
    }
    public float SavedHealth
    {
        get { return _savedHealth; }
    }
    public float SavedEndurance
    {
        get { return _savedEndurance; }
    }

    public float CurrentStrength
    {
        get { return _currentStrength; }
    }
    public float CurrentArmor
    {
        get { return _currentArmor; }
    }
    public float CurrentSpeed
    {
        get { return _currentSpeed; }
    }
    public float CurrentHealth
    {
        get { return _currentHealth; }
    }
    public float CurrentEndurance
    {
        get { return _currentEndurance; }
    }
    #endregion

    #region [MonoBehavior]
    private void OnEnable()
    {
        SetSaved();
        // Samples at once, then every 0.5 seconds.
        InvokeRepeating("GetCurrent", 0, 0.5f);
        GameData.OnSaved += SetSaved;
    }
    private void OnDisable()
    {
        GameData.OnSaved -= SetSaved;
    }
    #endregion

    #region [methods]
    private void SetSaved()
    {
        _savedStrength = GetAttackPower();
        _savedArmor = GetBlockPower();
        _savedSpeed = GetSpeed();
        _savedHealth = GetHealth();
        _savedEndurance = GetEndurance();
    }
    private void GetCurrent()
    {
        _currentStrength = GetAttackPower();
        _currentArmor = GetBlockPower();
        _currentSpeed = GetSpeed();
        _currentHealth = GetHealth();
        _currentEndurance = GetEndurance();
    }
    #endregion

    #region [private_methods]
    /// <summary>
    /// Takes the largest Mass times Length among equipped weapons, scaled by strength over 10; a
    /// weapon of mass 2 and length 3 with strength 20 gives 6 times 2, which is 12. With no weapon
    /// the result is 0.
    /// </summary>
    private float GetAttackPower()
    {
        float tempValue = 0f;

		foreach (var i in GameData.GetGameData().MainCharacter.ClosedOnHuman.AllCarringObjects)
		{
			if (i.CarredRPGGameObject is Weapon)
			{
                Weapon weapon = i.CarredRPGGameObject as Weapon;
				float power = weapon.Mass * weapon.Length;

				if (power > tempValue)
					tempValue = power;
			}
        }
		return tempValue * (GameData.GetGameData().MainCharacter.MaxSterngth / 10f);
    }

	/// <summary>
	/// Heaviest equipped weapon mass plus the ArmorPower of the last cloth armor enumerated, which
	/// overwrites any earlier one; weapon mass 4 with armor 5 gives 9.
	/// </summary>
	private float GetBlockPower()
	{
		float weaponBlockPower = 0f;
		float armorPower = 0f;

		foreach (var i in GameData.GetGameData().MainCharacter.ClosedOnHuman.AllCarringObjects)
		{
			if (i.CarredRPGGameObject is Weapon)
			{
                Weapon weapon = i.CarredRPGGameObject as Weapon;
				float power = weapon.Mass;

				if (power > weaponBlockPower)
					weaponBlockPower = power;
			}
			if (i.CarredRPGGameObject is ClothArmor)
			{
                ClothArmor armor = i.CarredRPGGameObject as ClothArmor;
				armorPower = armor.ArmorPower;
			}
		}
		return  weaponBlockPower + armorPower;
	}

    /// <summary>
    /// Takes the square root of the mass of the last equipped weapon with positive length, divides
    /// by strength over 10, clamps to 1..3 and inverts, so speed runs from 1/3 to 1. Mass 16 with
    /// strength 20 gives 4 over 2, so 0.5; with no weapon the result is 1.
    /// </summary>
    private float GetSpeed()
    {
		float massWeapon = 0f;

		foreach (var i in GameData.GetGameData().MainCharacter.ClosedOnHuman.AllCarringObjects)
		{
			if (i.CarredRPGGameObject is Weapon)
			{
                Weapon weapon = i.CarredRPGGameObject as Weapon;
				float mass = Mathf.Sqrt(weapon.Mass);
				if (weapon.Length > 0)
					massWeapon = mass;
			}
		}
        return 1f / Mathf.Clamp(massWeapon / (GameData.GetGameData().MainCharacter.MaxSterngth / 10f), 1f, 3f);
	}

    /// <summary>
    /// Health and endurance are the character's maximum values, unaffected by equipment.
    /// </summary>
    private float GetHealth()
    {
        return GameData.GetGameData().MainCharacter.MaxHealth;
    }

    private float GetEndurance()
    {
        return GameData.GetGameData().MainCharacter.MaxEndurence;
    }
    #endregion
}
