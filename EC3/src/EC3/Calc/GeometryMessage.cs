/*
 * Builds one localized line of text that reports a checked value against its limit. The
 * constructors only store the check's id, value, title, limit kind, limit value, limit text and
 * unit, and GetConditionText reads them back without changing them. GetConditionText first picks a
 * unit suffix and an operator word from the resources, then looks up a text keyed by the id. It
 * finally fills one of four format strings, chosen by the unit and by whether a limit text is
 * present.
 */
using System.Text;
using System.Windows;

namespace EC3.Calc
{
    /// <summary>
    /// Geometry messages.
    /// </summary>
    public class GeometryMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeometryMessage"/> class.
        /// </summary>
        public GeometryMessage()
        {
            // All fields get neutral values here, with the limit kind set to none.
            m_id = 0;
            m_value = 0;
            m_title = string.Empty;
            m_conditionLeft = string.Empty;
            m_valueLeft = 0.0;
            m_limitType = LimitType.Limit_NONE;
            
            return;
        }

        /// <summary>
        /// A message for a checked value and its limit: the check's id, the value, its title, the
        /// kind of limit, the limit's value and its text, and the unit both are shown in.
        /// </summary>
        public GeometryMessage(int id, double value, string title, LimitType limitType, double valueLeft, string conditionLeft, UnitType unitType)
        {
            m_id = id;
            m_value = value;
            m_title = title;
            m_limitType = limitType;
            m_valueLeft = valueLeft;
            m_conditionLeft = conditionLeft;
            m_unitType = unitType;
        }

        /// <summary>
        /// Gets the condition text.
        /// </summary>
        /// <returns></returns>
        public string GetConditionText()
        {
            string _strText = string.Empty;

            string strOperator = string.Empty;

            string strConditionLeft = string.Empty;

            // Only percent, angle and steel connect units get a suffix; number and none keep an
            // empty one and use formats without a suffix slot.
            switch (m_unitType)
            {
                case UnitType.Unit_Percent:
                    {
                        strConditionLeft = EC3.Properties.Resources.PERCENT;
                        break;
                    }
                case UnitType.Unit_Angle:
                    {
                        strConditionLeft = EC3.Properties.Resources.DEG;
                        break;
                    }
                case UnitType.Unit_SteelConnect:
                    {
                        strConditionLeft = EC3.Properties.Resources.ELEMENT;
                        break;
                    }
                default:
                    break;
            } // switch condition unit

            // Any limit kind not listed below, such as Limit_NONE, leaves the operator empty, and
            // the empty operator is still passed to the format.
            switch (m_limitType)
            {
                case LimitType.Limit_LT: //========================================
                    strOperator = EC3.Properties.Resources.LessThen;
                    break;

                case LimitType.Limit_GE: //========================================
                    strOperator = EC3.Properties.Resources.GreaterOrEqual;
                    break;

                case LimitType.Limit_GT: //========================================
                    strOperator = EC3.Properties.Resources.GreaterThen;
                    break;

                case LimitType.Limit_LE: //========================================
                    strOperator = EC3.Properties.Resources.LessThenOrEqual;
                    break;
            }

            // The resource key is the prefix plus the id in decimal, so id 12 looks up
            // "SCEC3_MSG_RATIO12"; ResourceManager.GetString returns null when no such entry
            // exists, and string.Format then inserts nothing for it.
            string strValue = EC3.Properties.Resources.ResourceManager.GetString(string.Format("SCEC3_MSG_RATIO{0}", m_id.ToString()));

            // Only the checked value goes through Utils.Round; the limit value is printed with its
            // plain ToString.
            switch (m_unitType)
            {
                case UnitType.Unit_Number:
                case UnitType.Unit_None:
                    // With a limit text present, ConditionFormat4 gets six arguments: the id text,
                    // title, rounded value, operator, limit text and limit value; ConditionFormat3
                    // drops the limit text and gets five.
                    if (!string.IsNullOrEmpty(m_conditionLeft))
                        _strText = string.Format(EC3.Properties.Resources.ConditionFormat4, 
                            strValue, 
                            m_title,
                            EC3.Data.Utils.Round(m_value).ToString(), 
                            strOperator, 
                            m_conditionLeft, 
                            m_valueLeft.ToString());
                    else
                        _strText = string.Format(EC3.Properties.Resources.ConditionFormat3, 
                            strValue, 
                            m_title,
                            EC3.Data.Utils.Round(m_value).ToString(), 
                            strOperator, 
                            m_valueLeft.ToString()); 
                    break;

                case UnitType.Unit_SteelConnect:
                case UnitType.Unit_Angle:
                case UnitType.Unit_Percent:
                    {
                        // These formats place the unit suffix after both the value and the limit.
                        // For a percent check with an empty limit text, ConditionFormat6 receives
                        // seven arguments, with the PERCENT resource in both suffix slots;
                        // ConditionFormat7 also places the limit text before the limit value and
                        // so takes eight.
                        if (!string.IsNullOrEmpty(m_conditionLeft))
                            _strText = string.Format(EC3.Properties.Resources.ConditionFormat7, 
                                strValue,
                                m_title,
                                EC3.Data.Utils.Round(m_value).ToString(),
                                strConditionLeft,
                                strOperator,
                                m_conditionLeft,
                                m_valueLeft.ToString(),
                                strConditionLeft);
                        else
                            _strText = string.Format(EC3.Properties.Resources.ConditionFormat6, 
                                strValue, 
                                m_title,
                                EC3.Data.Utils.Round(m_value).ToString(),
                                strConditionLeft,
                                strOperator,
                                m_valueLeft.ToString(),
                                strConditionLeft);
                        break;
                    }

                // Any other unit type produces an empty text.
                default:
                    _strText = string.Empty;
                    break;
            } // switch m_unitType



            // The result can be empty, so callers must handle an empty string as well as a filled
            // one.
            return _strText;
        }



        /// <summary>
        /// Unique global identifier.
        /// </summary>
        private int m_id;
        /// <summary>
        /// Value of the criterion.
        /// </summary>
        private double m_value;
        /// <summary>
        /// Title.
        /// </summary>
        private string m_title;
        /// <summary>
        /// Left side value in the condition.
        /// </summary>
        private double m_valueLeft;
        /// <summary>
        /// Left side in the condition.
        /// </summary>
        private string m_conditionLeft;
        /// <summary>
        /// Limit type.
        /// </summary>
        private LimitType m_limitType;
        /// <summary>
        /// Unit of value.
        /// </summary>
        private UnitType m_unitType;
    }

}
