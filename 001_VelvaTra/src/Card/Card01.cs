namespace VelvaTra.Card
{
    public class Card01 : BaseControl
    {
        public Card01(int itemId)
        {
        }

        internal void Initialize(object data)
        {
        }

        internal void SetCategory(int categoryId)
        {
        }
    }
}
