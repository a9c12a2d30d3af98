/*
 * Once EmailManager.Instance creates it, this polls about every 60 seconds of frame time and asks
 * the server to delete each email whose DelTime is at or before DateTimeHelper.utcNow. The local
 * list changes only when the server's reply arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CheckEmail : MonoBehaviour {
    float time = 0;
    private Button getBtn;
    private GameObject vc_gettoolTipImagePrefab;
    private VC_GetAttachmentTooltip haha;

    // Use this for initialization
    void Awake() {
        
    }

    // Update is called once per frame
    void Update() {
        time += Time.deltaTime;

        if (time < 60f) {
            return;
        }

        List<SelveNo.Email> emails = EmailManager.Instance.GetAllEmails();

        foreach (var email in emails) {
            long offTime = email.DelTime - DateTimeHelper.utcNow;
            if (offTime <= 0) {
                EmailManager.Instance.DeleteEmail(email.Id);
            }
        }
        time = 0;
    }
}
