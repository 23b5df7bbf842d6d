/*
 * Steps through three panels in the order A, B, C. Each method hides one panel and shows its
 * neighbour, leaving the third as it is.
 */
using UnityEngine;

public class BTCONTROLSELECT : MonoBehaviour {
    public GameObject PanelA;
    public GameObject PanelB;
    public GameObject PanelC;

	public void SwitchAToB()
    {
        PanelA.SetActive(false);
        PanelB.SetActive(true);
    }
    public void SwitchBToA()
    {
        PanelA.SetActive(true);
        PanelB.SetActive(false);
    }
    public void SwitchBToC()
    {
        PanelB.SetActive(false);
        PanelC.SetActive(true);
    }
    public void SwitchCToB()
    {
        PanelB.SetActive(true);
        PanelC.SetActive(false);
    }

}
