public partial class ask_AskPostItemPage
{
    protected global::ask_AskPostItem AskPostItem1;
}
