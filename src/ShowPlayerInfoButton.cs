/*
 * Looks up the Button on this GameObject in Start and registers a click handler that performs no
 * action.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ShowPlayerInfoButton : MonoBehaviour
{
    private Button showPlayerInfoButton;

    private static UnityAction acf;

    private void Start()
    {
        showPlayerInfoButton = GetComponent<Button>();

        showPlayerInfoButton.onClick.AddListener(()=> 
        {
        });

    }

    private void Update()
    {
    }
}
