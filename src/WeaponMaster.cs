using UnityEngine;

/// <summary>
/// Event hub for weapon use.
/// </summary>
public class WeaponMaster : MonoBehaviour
{
    //events
    public event Weapon1EventHandler Weapon1;

    //delegates
    public delegate void Weapon1EventHandler();

    //event call methods
    public void CallEventWeapon1()
    {
        if (Weapon1 != null)
        {
            Weapon1();
        }
    }

}//class ends
