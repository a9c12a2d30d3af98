/// <summary>
/// Widget ids numbered from 0; GW_None, at 0, is the default value.
/// </summary>
public enum GlobalWidgetID
{
    GW_None,
    GW_ShowLoading,
    GW_Emotion,
    GW_ParasArea,
    PlayerShowView,
    GW_ShowAttributes,
}
