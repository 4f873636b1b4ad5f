namespace VelvaTra.Card
{
    public class ItemForm : BaseForm
    {
        public ItemForm(Card01 card)
        {
        }

        internal void Initialize()
        {
        }
    }
}
