/*
 * Stacks the active children of a UI container from the top down and sets the container's height
 * to their total. SetParent uses each child's own height, while EasyLayout measures children that
 * hold a GridLayoutGroup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Helper
{
    public static class EasyLayoutHelper
    {
        /// <summary>
        /// Reparents t without keeping its world position, then pins each active child of parent to
        /// the top edge, stretched across, below the ones before it. Heights 40 and 60 give y 0 and
        /// -40 and a parent height of 100.
        /// </summary>
        public static void SetParent(this Transform t, Transform parent, int layout = 0)
        {
            t.SetParent(parent, false);
            float height = 0f;
            for (int i = 0; i < parent.childCount; i++)
            {
                if (!parent.GetChild(i).gameObject.activeSelf)
                    continue;
                RectTransform rt = parent.GetChild(i) as RectTransform;
                rt.anchorMin = new Vector2(0f, 1f);
                rt.anchorMax = new Vector2(1f, 1f);
                rt.pivot = new Vector2(0f, 1f);
                rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, -height);
                height += rt.sizeDelta.y;
            }
            (parent as RectTransform).sizeDelta = new Vector2((parent as RectTransform).sizeDelta.x, height);
        }

        public static void EasyLayout(this Transform parent)
        {
            float height = 0f;
            for (int i = 0; i < parent.childCount; i++)
            {
                if (!parent.GetChild(i).gameObject.activeSelf)
                    continue;
                RectTransform rt = parent.GetChild(i) as RectTransform;
                rt.anchorMin = new Vector2(0f, 1f);
                rt.anchorMax = new Vector2(1f, 1f);
                rt.pivot = new Vector2(0f, 1f);
                rt.anchoredPosition = new Vector2(rt.anchoredPosition.x, -height);
                height += rt.GetHeightWithChildHaveGrid();
            }
            (parent as RectTransform).sizeDelta = new Vector2((parent as RectTransform).sizeDelta.x, height);
        }

        /// <summary>
        /// Adds the heights of t's children before the first one with a GridLayoutGroup, then adds
        /// the grid's computed height and resizes the grid to it. The grid is read after the loop,
        /// so t needs such a child, and an empty grid returns t's own sizeDelta.y.
        /// </summary>
        public static float GetHeightWithChildHaveGrid(this Transform t)
        {
            float height = 0f;
            GridLayoutGroup grid = null;
            for (int i = 0; i < t.childCount; i++)
            {
                grid = t.GetChild(i).GetComponent<GridLayoutGroup>();
                if (grid != null)
                    break;
                height += (t.GetChild(i) as RectTransform).rect.height;
            }
            if (grid.transform.childCount == 0)
            {
                return (t as RectTransform).sizeDelta.y;
            }

            // constraintCount is used as cells per row, so columns counts rows: 7 cells at 3 per
            // row give 3 rows and 2 spacings.
            int columns = grid.transform.childCount / grid.constraintCount;
            if (grid.transform.childCount % grid.constraintCount != 0)//有余数增加一行
                columns++;
            var height2 = grid.cellSize.y * columns + grid.padding.bottom + grid.padding.top + grid.spacing.y * (columns - 1);
            (grid.transform as RectTransform).sizeDelta = new Vector2((grid.transform as RectTransform).sizeDelta.x, height2);
            return height2 + height;
        }
    }
}
