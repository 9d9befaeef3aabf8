/*
 * Five statebar states; Hidden is zero and therefore the default value.
 */
namespace FenraNo.StepMenu
{
    public enum SiEStatebarStates
    {
        Hidden,
        Neutral,
        Todo,
        TodoCB,
        Done
    }
}
