/*
 * Edits the formula of one target value in a modal window: the formula's counterpart of
 * SDUI_CommentEditor, whose window it reuses. ShowFormulaEditorDialog shows the target's colour,
 * title and unit and its formula in the text box, then blocks until the form closes. OK writes the
 * text back to the formula and closes the form; Cancel restores the formula's text without closing.
 */
using SDCEngine;

namespace SDUIElements
{
    public class SDUI_DetailFormulaEditor : SDUI_CommentEditor
    {
        public SDUI_DetailFormulaEditor()
        {
            this.labelUserComment.Text = "Formula: ";
            this.Text = "Detail Target Value - Formula Editor";
        }

        protected override string editedText
        {
            get { return ((SDTargetValue)sdV).MathFunction; }
            set { ((SDTargetValue)sdV).MathFunction = value; }
        }

        //OPEN EDITOR
        public void ShowFormulaEditorDialog(SDUI_TargetValue uitv)
        {
            ShowComment(uitv.sdV);
        }
    }
}
