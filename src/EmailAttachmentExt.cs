/*
 * Adds an IsEmpty test for mail attachments: a null attachment counts as empty, and so does one
 * with zero coins, zero diamonds and a null or empty equipment list.
 */
using SelveNo;
using UnityEngine;

public static class EmailAttachmentExt {
    /// <summary>
    /// 检测这个EmailAttachment是否为空.
    /// </summary>
    /// <param name="attach">Attach.</param>
    public static bool IsEmpty(this SelveNo.EmailAttachment attach) {
        if (attach == null) {
            return true;
        }

        var content = attach.EquipContent;
        if (content.Coin == 0 && content.Diamond == 0) {
            if (content.Equips == null || content.Equips.Count == 0) {

                return true;
            }
        }

        return false;
    }
}
