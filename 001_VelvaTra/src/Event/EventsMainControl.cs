namespace VelvaTra.Event
{
    public class EventsMainControl : BaseControl
    {
    }
}
