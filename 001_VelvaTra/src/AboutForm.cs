namespace VelvaTra
{
    public class AboutForm : BaseForm
    {
    }
}
