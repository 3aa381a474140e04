/*
 * Placeholder UI holding a single spinner button labelled "Id Loading" with a freshly generated
 * id, wrapped in an LCMainUI.
 */
namespace ModePairedArea
{
    using LC;
    using WelvoLio.UiDefinitions;

    public class AreaTileLoadingUI : ABaseEmptyUI
    {
        public AreaTileLoadingUI()
        {
            _mainpageElements.Add(new Button
            {
                Id = UIExtentions.genUniqueID(),
                Label = "Id Loading",
                Icon = "icSpinner"
            });
            UserInterface = new LCMainUI(this, false);
        }
    }
}
