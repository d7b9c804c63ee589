/*
 * Sets up the report's per-member storage. For each of twelve checks, five parallel arrays indexed
 * by member 0 to 2 hold a shown flag, caption, value, integer state and remark. Two further groups
 * hold the same five fields in 3 by 4 grids indexed by member and row. The constructor allocates
 * every array and fills each slot with shown set to true, empty strings and state 0, so freshly
 * built slots hold no null strings. Three text fields are set by field initializers, which C# runs
 * before the constructor body.
 */
using System.Windows;

namespace EC3.Reports
{
  public partial class TubeTrussReport
  {
    /// <summary>
    /// Construction runs in this order: the three default-text initializers, then isActive, then
    /// array allocation, then the fill loops. Allocation must come before the loops because the
    /// arrays are null until they are assigned here.
    /// </summary>
    public TubeTrussReport()
    {
      isActive = true;

      // All five arrays of one check share the member index, so an index such as 1 names the same
      // member across Shown, Caption, Value, State and Remark. Their length of 3 must match the
      // outer loop bound below.
      check1Shown = new bool[3];
      check1Caption = new string[3];
      check1Value = new string[3];
      check1State = new int[3];
      check1Remark = new string[3];
      check2Shown = new bool[3];
      check2Caption = new string[3];
      check2Value = new string[3];
      check2State = new int[3];
      check2Remark = new string[3];
      check3Shown = new bool[3];
      check3Caption = new string[3];
      check3Value = new string[3];
      check3State = new int[3];
      check3Remark = new string[3];
      check4Shown = new bool[3];
      check4Caption = new string[3];
      check4Value = new string[3];
      check4State = new int[3];
      check4Remark = new string[3];
      check5Shown = new bool[3];
      check5Caption = new string[3];
      check5Value = new string[3];
      check5State = new int[3];
      check5Remark = new string[3];
      check6Shown = new bool[3];
      check6Caption = new string[3];
      check6Value = new string[3];
      check6State = new int[3];
      check6Remark = new string[3];
      check7Shown = new bool[3];
      check7Caption = new string[3];
      check7Value = new string[3];
      check7State = new int[3];
      check7Remark = new string[3];
      check8Shown = new bool[3];
      check8Caption = new string[3];
      check8Value = new string[3];
      check8State = new int[3];
      check8Remark = new string[3];
      check9Shown = new bool[3];
      check9Caption = new string[3];
      check9Value = new string[3];
      check9State = new int[3];
      check9Remark = new string[3];
      check10Shown = new bool[3];
      check10Caption = new string[3];
      check10Value = new string[3];
      check10State = new int[3];
      check10Remark = new string[3];
      check11Shown = new bool[3];
      check11Caption = new string[3];
      check11Value = new string[3];
      check11State = new int[3];
      check11Remark = new string[3];
      check12Shown = new bool[3];
      check12Caption = new string[3];
      check12Value = new string[3];
      check12State = new int[3];
      check12Remark = new string[3];

      // The first dimension is the member (0 to 2) and the second is the row (0 to 3), giving 12
      // slots per array. These bounds must match the outer loop limit of 3 and the inner limit of
      // 4.
      detailAShown = new bool[3, 4];
      detailACaption = new string[3, 4];
      detailAValue = new string[3, 4];
      detailAState = new int[3, 4];
      detailARemark = new string[3, 4];
      detailBShown = new bool[3, 4];
      detailBCaption = new string[3, 4];
      detailBValue = new string[3, 4];
      detailBState = new int[3, 4];
      detailBRemark = new string[3, 4];

      // The upper bound of 3 matches the length of every check array and the first dimension of
      // the detail grids. Raising it without resizing those arrays would throw
      // IndexOutOfRangeException.
      for (int member = 0; member < 3; member++)
      {
        // The explicit true is needed because a new bool array defaults to false, which would
        // start every check hidden. The empty-string assignments replace the null default, while
        // the State assignments of 0 only restate the int default.
        check1Shown[member] = true;
        check1Caption[member] = string.Empty;
        check1Value[member] = string.Empty;
        check1State[member] = 0;
        check1Remark[member] = string.Empty;
        check2Shown[member] = true;
        check2Caption[member] = string.Empty;
        check2Value[member] = string.Empty;
        check2State[member] = 0;
        check2Remark[member] = string.Empty;
        check3Shown[member] = true;
        check3Caption[member] = string.Empty;
        check3Value[member] = string.Empty;
        check3State[member] = 0;
        check3Remark[member] = string.Empty;
        check4Shown[member] = true;
        check4Caption[member] = string.Empty;
        check4Value[member] = string.Empty;
        check4State[member] = 0;
        check4Remark[member] = string.Empty;
        check5Shown[member] = true;
        check5Caption[member] = string.Empty;
        check5Value[member] = string.Empty;
        check5State[member] = 0;
        check5Remark[member] = string.Empty;
        check6Shown[member] = true;
        check6Caption[member] = string.Empty;
        check6Value[member] = string.Empty;
        check6State[member] = 0;
        check6Remark[member] = string.Empty;
        check7Shown[member] = true;
        check7Caption[member] = string.Empty;
        check7Value[member] = string.Empty;
        check7State[member] = 0;
        check7Remark[member] = string.Empty;
        check8Shown[member] = true;
        check8Caption[member] = string.Empty;
        check8Value[member] = string.Empty;
        check8State[member] = 0;
        check8Remark[member] = string.Empty;
        check9Shown[member] = true;
        check9Caption[member] = string.Empty;
        check9Value[member] = string.Empty;
        check9State[member] = 0;
        check9Remark[member] = string.Empty;
        check10Shown[member] = true;
        check10Caption[member] = string.Empty;
        check10Value[member] = string.Empty;
        check10State[member] = 0;
        check10Remark[member] = string.Empty;
        check11Shown[member] = true;
        check11Caption[member] = string.Empty;
        check11Value[member] = string.Empty;
        check11State[member] = 0;
        check11Remark[member] = string.Empty;
        check12Shown[member] = true;
        check12Caption[member] = string.Empty;
        check12Value[member] = string.Empty;
        check12State[member] = 0;
        check12Remark[member] = string.Empty;

        // This loop runs 4 times per member, so 3 members times 4 rows fill all 12 slots of each
        // detail grid.
        for (int row = 0; row < 4; row++)
        {
          detailAShown[member, row] = true;
          detailACaption[member, row] = string.Empty;
          detailAValue[member, row] = string.Empty;
          detailAState[member, row] = 0;
          detailARemark[member, row] = string.Empty;
          detailBShown[member, row] = true;
          detailBCaption[member, row] = string.Empty;
          detailBValue[member, row] = string.Empty;
          detailBState[member, row] = 0;
          detailBRemark[member, row] = string.Empty;
        }
      }
    }

    /// <summary>
    /// Field initializers cannot call instance members, so GetAllSmaller and the two calls below it
    /// must be static. The cast is an explicit reference conversion: a null result passes through
    /// as null, while a non-string result throws InvalidCastException while the object is being
    /// built.
    /// </summary>
    private string firstDefaultText = (string)GetAllSmaller();
    private string secondDefaultText = (string)GetAllBiggest();
    private string thirdDefaultText = (string)GetAllEqual();

    /// <summary>
    /// The constructor sets this to true; before that it holds the bool default of false.
    /// </summary>
    private bool isActive;

    /// <summary>
    /// Each check is stored as five separate arrays rather than one record. A new check needs its
    /// declarations, its allocation and its fill steps added together, or its strings stay null and
    /// its Shown flags stay false.
    /// </summary>
    private bool[] check1Shown;
    private string[] check1Caption;
    private string[] check1Value;
    private int[] check1State;
    private string[] check1Remark;
    private bool[] check2Shown;
    private string[] check2Caption;
    private string[] check2Value;
    private int[] check2State;
    private string[] check2Remark;
    private bool[] check3Shown;
    private string[] check3Caption;
    private string[] check3Value;
    private int[] check3State;
    private string[] check3Remark;
    private bool[] check4Shown;
    private string[] check4Caption;
    private string[] check4Value;
    private int[] check4State;
    private string[] check4Remark;
    private bool[] check5Shown;
    private string[] check5Caption;
    private string[] check5Value;
    private int[] check5State;
    private string[] check5Remark;
    private bool[] check6Shown;
    private string[] check6Caption;
    private string[] check6Value;
    private int[] check6State;
    private string[] check6Remark;
    private bool[] check7Shown;
    private string[] check7Caption;
    private string[] check7Value;
    private int[] check7State;
    private string[] check7Remark;
    private bool[] check8Shown;
    private string[] check8Caption;
    private string[] check8Value;
    private int[] check8State;
    private string[] check8Remark;
    private bool[] check9Shown;
    private string[] check9Caption;
    private string[] check9Value;
    private int[] check9State;
    private string[] check9Remark;
    private bool[] check10Shown;
    private string[] check10Caption;
    private string[] check10Value;
    private int[] check10State;
    private string[] check10Remark;
    private bool[] check11Shown;
    private string[] check11Caption;
    private string[] check11Value;
    private int[] check11State;
    private string[] check11Remark;
    private bool[] check12Shown;
    private string[] check12Caption;
    private string[] check12Value;
    private int[] check12State;
    private string[] check12Remark;

    /// <summary>
    /// These are the two-dimensional counterparts of the check arrays, one set per detail group,
    /// carrying the same five fields for each member and row.
    /// </summary>
    private bool[,] detailAShown;
    private string[,] detailACaption;
    private string[,] detailAValue;
    private int[,] detailAState;
    private string[,] detailARemark;
    private bool[,] detailBShown;
    private string[,] detailBCaption;
    private string[,] detailBValue;
    private int[,] detailBState;
    private string[,] detailBRemark;
  }
}
