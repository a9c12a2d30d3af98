/*
 * Fills a grid with one view per facade of a single part, pooling the views in vc_BaseFacades.
 * SetParams loads the prefab once through Init, sets the part label and icon, then LoadUI clones
 * views until the pool covers the list, fills the first views with icon and id, and hides the
 * rest. The grid stays disabled while views change and is enabled afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VC_SamePartFacadeShow : MonoBehaviour
{

    public const string VC_FACADE_PREFAB_NAME = "UIPrefab/ViewComponet/VC_BaseFacade";
    public const string FACADES = "Facades";
    private string partName;
    public FacadePart part;
    private Text partText;
    private Image partImage;
    private Transform facadesTF;
    private GameObject facadePrefab;
    private GridLayoutGroup grid;
    private List<Facade> _facades;
    private List<VC_BaseFacade> vc_BaseFacades = new List<VC_BaseFacade>();

    private void LoadUI(List<Facade> facades)
    {

        if (facadesTF == null)
        {
            grid = GetComponentInChildren<GridLayoutGroup>();
            grid.enabled = false;
            facadesTF = transform.FindChildRecursive(FACADES);
        }
        _facades = facades;
        // A null list returns before the pool is touched, leaving the views already shown as they
        // were.
        if (_facades == null)
        {
            return;
        }
        //补充不足的数量
        int diff = _facades.Count - vc_BaseFacades.Count;
        // Example: 4 facades and 1 pooled view give diff 3, so three clones are made; 2 facades
        // and 4 views create nothing, and views 2 and 3 are hidden below.
        if (diff > 0)
        {
            for (int i = 0; i < diff; i++)
            {
                GameObject obj = Object.Instantiate(facadePrefab);
                VC_BaseFacade vc = obj.GetComponent<VC_BaseFacade>();
                vc_BaseFacades.Add(vc);
            }
        }
        for (int i = 0; i < vc_BaseFacades.Count; i++)
        {
            VC_BaseFacade vc = vc_BaseFacades[i];
            if (i >= _facades.Count)
            {
                vc.gameObject.SetActive(false);
                continue;
            }
            vc.gameObject.SetActive(true);
            string path = _facades[i].GetIconPath();
            Sprite sprite = ResourceManager.Instance.Load<Sprite>(path);
            Image iconImage = vc.transform.FindNextLayerChild("FacadeIcon").GetComponent<Image>();
            iconImage.sprite = sprite;
            iconImage.SetNativeSize();
            iconImage.rectTransform.localScale = Vector3.one * 1.7f;

            // Each view receives the whole pool. Views are reparented on every call, and SetParent
            // with false keeps their local layout values instead of their world position.
            vc.SetParams(_facades[i].facade_id, vc_BaseFacades);
            vc.transform.SetParent(facadesTF, false);
        }
    }

    public void SetParams(FacadePart part, List<Facade> facades)
    {
        // Init runs once, keyed on grid being null, and makes sure the prefab is loaded before
        // LoadUI clones it.
        if (grid == null)
        {
            Init();
        }
        //每次实例化之前，先关掉gridLayout，方便取到真实的cellSize
        grid.enabled = false;
        this.part = part;//装备类型
        partName = BaseFacadePartHelper.GetPartName(part);
        partText = transform.FindChildRecursive("FacadePartImage").GetComponentInChildren<Text>();
        partImage = transform.FindChildRecursive("FacadePartImage").GetComponentInChildren<Image>();
        partImage.sprite = ResourceManager.Instance.Load<Sprite>(BaseFacadePartHelper.GetTexPath(part, true));
        partImage.SetNativeSize();
        partText.text = partName;
        LoadUI(facades);
        grid.enabled = true;
    }
    private void Init()
    {
        grid = GetComponentInChildren<GridLayoutGroup>();
        if (facadePrefab == null)
        {
            facadePrefab = ResourceManager.Instance.Load<GameObject>(VC_FACADE_PREFAB_NAME);
        }
    }

    public void ReplaceFacade(uint facadeId)
    {
        // An unknown id makes Find return null and the chained Replaced call throws.
        vc_BaseFacades.Find((o) =>
        {
            if (o.id == facadeId)
            {
                return true;
            }
            return false;
        }).Replaced(true);
    }
}
