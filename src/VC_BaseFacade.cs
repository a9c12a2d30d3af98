/*
 * Drives one selectable facade button within a group of sibling buttons. SetParams binds the id
 * and the shared list, looks up child references on first use, and sets the new badge and the
 * selection highlight from EquipRedTip and EquipManager. A click clears the badge and asks
 * EquipManager to switch to this facade if it is not already in use. Replaced then walks the
 * shared list so that only the buttons whose id matches keep their highlight.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VC_BaseFacade : MonoBehaviour {

    public uint id { get; private set; }
    private Button button;
    private Transform selectedBGImage;
    private Transform selectedIcon;
    private Image BGImage;
    private List<VC_BaseFacade> baseFacades;
    private Image newImage;
    private bool isNew;

    internal void SetParams (uint id, List<VC_BaseFacade> vc_BaseFacades) {
        this.id = id;

        // button serves as the initialized flag. OnSelected and Replaced assume SetParams has
        // already run, so that the child references and the list are set.
        if (button == null) {
            Init ();
        }
        isNew = EquipRedTip.Instance.HaveNewEquip (id);
        newImage.gameObject.SetActive (isNew);
        baseFacades = vc_BaseFacades;
        var isSelected = EquipManager.Instance.IsUsingFacade (id);
        if (isSelected == false) {
            selectedBGImage.gameObject.SetActive (false);
            selectedIcon.gameObject.SetActive (false);
        }
        else {
            selectedBGImage.gameObject.SetActive (true);
            selectedIcon.gameObject.SetActive (true);
        }
        // The listener from an earlier call is removed before it is added again, so calling
        // SetParams again on the same object keeps a single click handler.
        button.onClick.RemoveListener (OnClicked);
        button.onClick.AddListener (OnClicked);
    }

    private void OnClicked () {
        if (isNew) {
            EquipRedTip.Instance.ClickedEquip (id);
            isNew = false;
            newImage.gameObject.SetActive (false);
        }
        // Clicking the facade that is already in use does nothing beyond clearing the badge.
        if (!EquipManager.Instance.IsUsingFacade (id)) {
            EquipManager.Instance.ReplaceBaseFacade (id);
        }
    }

    private void Init () {
        button = transform.GetComponent<Button> ();
        selectedBGImage = transform.FindChildRecursive ("SelectedBGImage");
        selectedIcon = transform.FindChildRecursive ("SelectedIcon");
        newImage = transform.FindChildRecursive ("NewImage").GetComponent<Image> ();
    }

    public void OnSelected (uint id) {
        if (this.id == id) {
            selectedBGImage.gameObject.SetActive (true);
            selectedIcon.gameObject.SetActive (true);
        }
        else {
            selectedBGImage.gameObject.SetActive (false);
            selectedIcon.gameObject.SetActive (false);
        }
    }

    public void Replaced (bool successed) {
        if (successed) {
            // Each sibling compares its own id with this one, so every button with this id is
            // highlighted and all the others are cleared.
            for (int i = 0; i < baseFacades.Count; i++)
                baseFacades[i].OnSelected (id);
        }
        else {
            Debug.LogError ("replace failed id = " + id);
        }
    }

}
