namespace be.cyladex.nbtbase.forms.IInterfaces
{
    /// <summary>
    /// The options panel of an output on the output form: it edits the object set as DataModel.
    /// </summary>
    public interface TTInterfaceScreenPart
    {
        object DataModel { get; set; }

        /// <summary>
        /// Called each time the panel is shown for an output; the parameters are panel specific.
        /// </summary>
        void OnActivation(params object[] parameters);
    }
}
