/*
 * Three members numbered 0 to 2; WantToBeInFrontTriggered is the default value.
 */
namespace FenraNo.Position
{
    public enum SiEZPositionItemProperty
    {
        WantToBeInFrontTriggered,
        IsInFront,
        ParentZPositionGroup
    }
}
