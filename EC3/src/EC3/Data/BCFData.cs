/*
 * Holds the input data and derived geometry for a beam-to-column connection made with an end plate
 * and welds, and keeps them consistent as the user edits them. Plate, bolt, stiffener and selector
 * objects report their changes to Subdata_PropertyChanged once AttachedSelectors has subscribed
 * it. That handler refreshes the input rules, redraws, and runs the matching reconciliation:
 * UpdateEndPlate for plate height against its two offsets, Utils.BoltsSpacingChanged for the bolt
 * layout, SetConnection to rebuild defaults, and UpdateGeometry for the slope-dependent angles and
 * sizes. The IsReCalc flag gates these cascades, and the flags isEndPlateUpdating and
 * isBoltsUpdating stop a change made by the code from being handled again as a user edit.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using BraveRex.Data;

using System.Linq.Expressions;
using EC3.Validations;

namespace EC3.Data
{
    /// <summary>
    /// Метод соединения - балка-колонна на фланцах.
    /// </summary>
    public class BCFData : ConnData
    {
        /// <summary>
        /// A new connection holds its own plates, bolts, stiffeners, selectors and input rules (the rules
        /// with no page or control to report to).
        /// </summary>
        public BCFData()
        {
            endPlate = new PlateData();
            rib = new PlateData();
            stiffenerUpper = new StiffenerData();
            stiffenerLower = new StiffenerData();
            bolt = new BoltData();
            ruleStiffenerUpper = new CustomRule(string.Empty, string.Empty);
            ruleStiffenerLower = new CustomRule(string.Empty, string.Empty);
            ruleUpperLength = new CustomRule(string.Empty, string.Empty);
            ruleLowerLength = new CustomRule(string.Empty, string.Empty);
            beamMaterial = new MaterialSelector();
            columnMaterial = new MaterialSelector();
            plateMaterial = new MaterialSelector();
            beamSection = new ProfileSelector();
            columnSection = new ProfileSelector();
            // Angle takes only 45..135 (its setter); an unset 0 is brought to 45, as the setter
            // does, so the default plate is not computed over cos(|0 - 90|).
            connectionAngle = 45;
        }

        #region Элементы

        /// <summary>
        /// Sub-objects owned by the connection; AttachedSelectors subscribes to them so their edits
        /// trigger recalculation.
        /// </summary>
        private PlateData endPlate;
        private PlateData rib;
        private StiffenerData stiffenerUpper;
        private StiffenerData stiffenerLower;
        private BoltData bolt;

        /// <summary>
        /// Column-web rib flags; ExistRibsColumnWeb is true if any one of them is set.
        /// </summary>
        private bool isRibUpper;
        private bool isRibLower;
        private bool isRibDiagonal;

        #endregion

        #region Размеры

        /// <summary>
        /// Beam-to-column angle in degrees; the Angle setter keeps it within 45..135 while IsReCalc
        /// is on.
        /// </summary>
        private double connectionAngle;
        private double weldThickFlange;
        private double weldThickWeb;
        private double weldThickStiffUpper;
        private double weldThickStiffLower;
        /// <summary>
        /// Plate extension above and below the sloped beam depth; their sum plus that depth gives
        /// the plate height.
        /// </summary>
        private double endPlateUpper;
        private double endPlateLower;

        #endregion

        #region Параметры

        /// <summary>
        /// Records which offset was edited last (0 none or the plate itself, 1 upper, 2 lower), so
        /// UpdateEndPlate's default branch recomputes the other one.
        /// </summary>
        private byte endPlateChangeMode;

        /// <summary>
        /// Set while UpdateEndPlate writes the offsets, so their setters do not start another
        /// UpdateEndPlate.
        /// </summary>
        private bool isEndPlateUpdating;
        /// <summary>
        /// Bolt change mode passed to Utils.BoltsSpacingChanged: 1 after a lower-distance or
        /// plate-height edit, 2 after an upper-distance edit.
        /// </summary>
        private byte boltsChangeMode;
        /// <summary>
        /// Passed by ref to Utils.BoltsSpacingChanged and raised around bolt writes made here, so
        /// the bolt events they raise are not handled as user edits.
        /// </summary>
        private bool isBoltsUpdating = false;

        #endregion

        #region Геометрия
        /// <summary>
        /// Sizes measured in the plane of the plate, cached by UpdateGeometry as the section value
        /// divided by cos(alpha).
        /// </summary>
        private double beamHeigth;
        private double thicknessFlangeBeam;
        private double beamRadius;
        /// <summary>
        /// Angles in degrees cached by UpdateGeometry and read through alpha, gammaUp, betaUp,
        /// gammaLow, betaLow and the angelStiffener methods.
        /// </summary>
        private double angleStiffenerUpper;
        private double angleStiffenerLower;
        private double alphaAngle;
        private double gammaUpAngle;
        private double betaUpAngle;
        private double gammaLowAngle;
        private double betaLowAngle;

        #endregion

        #region Нагрузки

        /// <summary>
        /// Beam depth measured along the plate, Beam.Height / cos(tilt); written by UpdateEndPlate
        /// and SetConnection and only stored by the setter.
        /// </summary>
        private double beamHeightAngle;

        public double BeamHeightAngle
        {
            get { return beamHeightAngle; }
            set
            {
                beamHeightAngle = value;
            }
        }

        #endregion

        #region Валидаторы

        /// <summary>
        /// When true, the plate height is kept as entered and the offsets follow it; when false,
        /// clear length is 0 and a section change rebuilds the connection with SetConnection.
        /// </summary>
        private bool isEndPlate;
        /// <summary>
        /// Input limits with no page or control: stiffener thickness minimums and stiffener length
        /// minimums; NaN in Min is used when the limit does not apply.
        /// </summary>
        private CustomRule ruleStiffenerUpper;
        private CustomRule ruleStiffenerLower;
        private CustomRule ruleUpperLength;
        private CustomRule ruleLowerLength;

        #endregion

        #region Выборщики

        /// <summary>
        /// Selectors registered in the project's shared lists while the connection is attached.
        /// </summary>
        private MaterialSelector beamMaterial;
        private MaterialSelector columnMaterial;
        private MaterialSelector plateMaterial;
        private ProfileSelector beamSection;
        private ProfileSelector columnSection;

        #endregion

        #region Общие параметры модели
        /// <summary>
        /// Each assignment, true or false, reruns UpdateGeometry. Setting false beforehand lets
        /// many values be written without each one cascading.
        /// </summary>
        [XmlIgnore]
        public override bool IsReCalc
        {
            get { return isReCalc; }
            set
            {
                isReCalc = value;
                UpdateGeometry();
            }
        }
        /// <summary>
        /// Тип соединения - сварной.
        /// </summary>
        [XmlIgnore]
        public bool AreWelds
        {
            // Constant; this connection type always counts as welded.
            get { return true; }
        }
        /// <summary>
        /// Тип соединения - с фланцами.
        /// </summary>
        [XmlIgnore]
        public override ConnectionType Type
        {
            get { return ConnectionType.BCF; }
        }
        /// <summary>
        /// Инициализация.
        /// </summary>
        public void Initialize()
        {
            // Geometry comes first so the angles are current, then bolt spacing mode 0 brings the
            // bolt layout into line with the plate height.
            UpdateGeometry();
            Utils.BoltsSpacingChanged(0, endPlate.Height, boltsChangeMode, bolt, ref isBoltsUpdating);
        }
        /// <summary>
        /// Функция установки параметрического соединения по умолчанию.
        /// </summary>
        /// <param name="data">Данные соединения - "БКФ".</param>
        public static void SetConnection(BCFData data)
        {
            #region Задание переменных

            double width;
            double thickness;
            double height;
            double flange;
            double target;
            double diameter;
            double delta;
            int index;
            Bolt bolt;

            #endregion

            #region Фланец

            // Default end plate: as wide as the beam, as thick as the column flange rounded down
            // to a whole millimetre, and as tall as the beam cut at the slope.
            data.EndPlate.Width = data.Beam.Width;
            width = data.EndPlate.Width;
            thickness = BraveRex.Converters.Units.MilliToValue(System.Math.Floor(BraveRex.Converters.Units.ValueToMilli(data.Column.FlangeThickness)));
            // Beam depth and flange thickness are divided by cos(|Angle - 90|). Example: Angle 60
            // gives a 30 degree tilt, and a 0.3 beam becomes 0.3 / 0.866 = 0.346.
            height = data.Beam.Height / System.Math.Cos(Utils.ConvertAngle(System.Math.Abs(data.Angle - 90), false));
            flange = data.Beam.FlangeThickness / System.Math.Cos(Utils.ConvertAngle(System.Math.Abs(data.Angle - 90), false));

            #endregion

            #region Болты

            // Target bolt diameter is 4/33 of the plate width, scaled by 1000 to the scale of the
            // list's diameters. Example: width 0.2 gives 1000 * 0.8 / 33 = 24.2.
            target = 1000 * (4 * width) / 33;
            diameter = target;
            delta = 10000;
            index = -1;

            // Picks the list entry nearest the target. The search stops at 24 only when 24 is a
            // new best, so with target 24.2 and a list of 20, 24, 27 it stops at 24.
            var items = App.mainProject.Data.General.DiameterList.Items;
            for (int i = 0; i < items.Count; ++i)
            {
                bolt = items[i];
                if (System.Math.Abs(bolt.Diameter - target) < delta)
                {
                    delta = System.Math.Abs(bolt.Diameter - target);
                    index = i;
                    if (System.Math.Abs(bolt.Diameter - 24) < 0.000001) break;
                }
            }

            // With an empty diameter list, index stays -1 and the plate offsets keep their current
            // values.
            if (index > -1)
            {
                // Diameter is brought back to the model scale. Each plate extension is 5 d: for d
                // = 0.024 that is 0.12 above and below.
                diameter = 0.001 * items[index].Diameter;
                data.EndPlateUpper = 5 * diameter;
                data.EndPlateLower = 5 * diameter;
            }

            #endregion

            #region Расстояния

            data.BeamHeightAngle = height;
            data.EndPlate.Thickness = thickness;
            // Plate height = sloped depth + both extensions. The bolt distances set below add up
            // to the same total: 2.5d + (5d + f) + (h - 2f - 5d) + (5d + f) + 2.5d = h + 10d.
            data.EndPlate.Height = height + data.EndPlateLower + data.EndPlateUpper;
            data.Bolt.BoltDiameter.Index = index;

            // The bolt gauge is at least 3.25 d. Example: width 0.2 and d 0.024 give 0.2 - 0.12 =
            // 0.08 against 0.078, so the edge is 2.5 d = 0.06 and the gauge is 0.08. A narrower
            // plate gets the gauge centred instead.
            if (data.EndPlate.Width - 5 * diameter < 3.25 * diameter)
            {
                data.Bolt.Width = 3.25 * diameter;
                data.Bolt.DistanceSide = 0.5 * (width - 3.25 * diameter);
            }
            else
            {
                data.Bolt.DistanceSide = 2.5 * diameter;
                data.Bolt.Width = width - 5 * diameter;
            }

            // Resets to one column spacing and three row spacings: end pitches of 5 d plus the
            // sloped flange, and the remainder of the depth between them.
            data.Bolt.ListSpacesColumn.Clear();
            data.Bolt.ListSpacesColumn.Add(3.25 * diameter);
            data.Bolt.ListSpaces.Clear();
            data.Bolt.ListSpaces.Add(5 * diameter + flange);
            data.Bolt.ListSpaces.Add(height - 2 * flange - 5 * diameter);
            data.Bolt.ListSpaces.Add(5 * diameter + flange);
            data.Bolt.DistanceUpper = 2.5 * diameter;
            data.Bolt.DistanceLower = 2.5 * diameter;

            #endregion

            // Switches recalculation back on, which reruns UpdateGeometry. The row count is set
            // after this, so it reaches the bolt handler while recalculation is on.
            data.IsReCalc = true;
            data.Bolt.RowsCount = 4;
        }
        #endregion

        #region Относительное расположение свариваемых частей
        /// <summary>
        /// Угол наклона балки.
        /// </summary>
        public double alpha => alphaAngle;
        /// <summary>
        /// Угол ребра верхнего торцевого участка балки.
        /// </summary>
        public double gammaUp => gammaUpAngle;
        /// <summary>
        /// Угол края верхнего торцевого участка балки.
        /// </summary>
        public double betaUp => betaUpAngle;
        /// <summary>
        /// Угол ребра нижнего торцевого участка балки.
        /// </summary>
        public double gammaLow => gammaLowAngle;
        /// <summary>
        /// Угол края нижнего торцевого участка балки.
        /// </summary>
        public double betaLow => betaLowAngle;
        /// <summary>
        /// Толщина полки балки.
        /// </summary>
        /// <returns>Толщина полки балки.</returns>
        public double ThicknessFlangeBeam()
        {
            // Cached value from UpdateGeometry; it is out of date until UpdateGeometry has run
            // after a change in section or angle.
            return thicknessFlangeBeam;
        }
        /// <summary>
        /// Высота балки.
        /// </summary>
        /// <returns>Высота балки.</returns>
        public double BeamHeigth()
        {
            return beamHeigth;
        }
        /// <summary>
        /// Радиус закругления балки.
        /// </summary>
        /// <returns>Радиус закругления балки.</returns>
        public double BeamRadius()
        {
            return beamRadius;
        }
        /// <summary>
        /// Угол установки верхнего торцевого ребра.
        /// </summary>
        /// <returns>Угол в градусах.</returns>
        public double angelStiffenerUpper()
        {
            return angleStiffenerUpper;
        }
        /// <summary>
        /// Угол установки нижнего торцевого ребра.
        /// </summary>
        /// <returns>Угол в градусах.</returns>
        public double angelStiffenerLower()
        {
            return angleStiffenerLower;
        }
        #endregion

        #region Методы данных соединения
        /// <summary>
        /// Присоединяет выборщики свойств к объекту данных.
        /// </summary>
        /// <param name="data">Объект данных.</param>
        public override void AttachedSelectors(ProjectData data)
        {
            // Subscribing to the object itself routes its own Angle notifications into the
            // handler, where the rule minimums are recomputed. DetachedSelectors must mirror every
            // line here so that no handler stays subscribed.
            AttachSubdata(this);
            AttachSubdata(endPlate);
            AttachSubdata(rib);
            AttachSubdata(stiffenerUpper);
            AttachSubdata(stiffenerLower);
            AttachSubdata(bolt);
            AttachSubdata(beamMaterial);
            AttachSubdata(columnMaterial);
            AttachSubdata(beamSection);
            AttachSubdata(columnSection);
            AttachSubdata(bolt.BoltDiameter);
            AttachSubdata(bolt.BoltClass);
            // Registers the selectors with the project's material, section, diameter and class
            // lists.
            data.General.Materials.Selectors.Add(beamMaterial);
            data.General.Materials.Selectors.Add(columnMaterial);
            data.General.Materials.Selectors.Add(plateMaterial);
            data.General.Sections.Selectors.Add(beamSection);
            data.General.Sections.Selectors.Add(columnSection);
            data.General.DiameterList.Selectors.Add(bolt.BoltDiameter);
            data.General.ClassList.Selectors.Add(bolt.BoltClass);

            // On attach, the minimum is the stiffener flange thickness as converted by
            // ValueToMilli, without the 1/cos(alpha) factor. The handler applies that factor
            // later, on Angle or flange changes. NaN is used when the stiffener is absent or has
            // no flange.
            if (StiffenerLower.IsPresent && StiffenerLower.IsFalnge)
            {
                ruleStiffenerLower.Min = BraveRex.Converters.Units.ValueToMilli(StiffenerLower.FlangeThickness);
            }
            else
            {
                ruleStiffenerLower.Min = double.NaN;
            }
            if (StiffenerUpper.IsPresent && StiffenerUpper.IsFalnge)
            {
                ruleStiffenerUpper.Min = BraveRex.Converters.Units.ValueToMilli(StiffenerUpper.FlangeThickness);
            }
            else
            {
                ruleStiffenerUpper.Min = double.NaN;
            }
            // Turns recalculation on, which also computes the geometry for the loaded values.
            IsReCalc = true;
        }

        /// <summary>
        /// Отсоединяет выборщики свойств от объекта данных.
        /// </summary>
        /// <param name="data">Объект данных.</param>
        public override void DetachedSelectors(ProjectData data)
        {
            // Undoes AttachedSelectors item by item.
            DetachSubdata(this);
            DetachSubdata(endPlate);
            DetachSubdata(rib);
            DetachSubdata(stiffenerUpper);
            DetachSubdata(stiffenerLower);
            DetachSubdata(bolt);
            DetachSubdata(beamMaterial);
            DetachSubdata(columnMaterial);
            DetachSubdata(beamSection);
            DetachSubdata(columnSection);
            DetachSubdata(bolt.BoltDiameter);
            DetachSubdata(bolt.BoltClass);
            data.General.Materials.Selectors.Remove(beamMaterial);
            data.General.Materials.Selectors.Remove(columnMaterial);
            data.General.Materials.Selectors.Remove(plateMaterial);
            data.General.Sections.Selectors.Remove(beamSection);
            data.General.Sections.Selectors.Remove(columnSection);
            data.General.DiameterList.Selectors.Remove(bolt.BoltDiameter);
            data.General.ClassList.Selectors.Remove(bolt.BoltClass);
        }
        #endregion

        #region Геттеры

        /// <summary>
        /// The change is announced before the guard. Only an edit made while recalculation is on
        /// and UpdateEndPlate is not running marks the upper offset as edited and regrows the plate
        /// (mode 2).
        /// </summary>
        public double EndPlateUpper
        {
            get { return endPlateUpper; }
            set
            {
                endPlateUpper = value;
                OnPropertyChanged(DataStrings.EndPlateUpper);
                if (!IsReCalc || isEndPlateUpdating) return;
                // Mode 2 keeps both offsets and recomputes the height. Example: sloped depth 0.346
                // with offsets 0.05 and 0.03 gives height 0.426.
                endPlateChangeMode = 1;
                UpdateEndPlate(2);
            }
        }
        public double EndPlateLower
        {
            get { return endPlateLower; }
            set
            {
                endPlateLower = value;
                OnPropertyChanged(DataStrings.EndPlateLower);
                if (!IsReCalc || isEndPlateUpdating) return;
                // Same as EndPlateUpper, but records the lower offset as the edited one and uses
                // mode 3.
                endPlateChangeMode = 2;
                UpdateEndPlate(3);
            }
        }
        public double WeldThickStiffLower
        {
            get { return weldThickStiffLower; }
            set
            {
                weldThickStiffLower = value;
                OnPropertyChanged(DataStrings.WeldThickStiffLower);
            }
        }
        public double WeldThickStiffUpper
        {
            get { return weldThickStiffUpper; }
            set
            {
                weldThickStiffUpper = value;
                OnPropertyChanged(DataStrings.WeldThickStiffUpper);
            }
        }
        public double WeldThickWeb
        {
            get { return weldThickWeb; }
            set
            {
                weldThickWeb = value;
                OnPropertyChanged(DataStrings.WeldThickWeb);
            }
        }
        public double WeldThickFlange
        {
            get { return weldThickFlange; }
            set
            {
                weldThickFlange = value;
                OnPropertyChanged(DataStrings.WeldThickFlange);
            }
        }
        public double Angle
        {
            get { return connectionAngle; }
            set
            {
                // Wraps the value to (-360, 360); an exact multiple of 360 is kept as given.
                // Example: 400 becomes 40, while 360 stays 360.
                if (value % 360 == 0) connectionAngle = value;
                else connectionAngle = value % 360;

                // With recalculation off, the value is stored without clamping, and only the
                // geometry and notification are updated.
                if (!IsReCalc)
                {
                    UpdateGeometry();
                    OnPropertyChanged(DataStrings.Angle);
                    return;
                }

                // In range, the offsets are split evenly (mode 0) before the geometry is rebuilt.
                // Out of range, the setter calls itself with the nearest bound: 40 becomes 45, and
                // 360 becomes 135.
                if (System.Math.Abs(connectionAngle) >= 45 && System.Math.Abs(connectionAngle) <= 135)
                {
                    UpdateEndPlate(0);
                    UpdateGeometry();
                    OnPropertyChanged(DataStrings.Angle);
                }
                else if (System.Math.Abs(connectionAngle) < 45)
                {
                    Angle = 45;
                }
                else if (System.Math.Abs(connectionAngle) > 135)
                {
                    Angle = 135;
                }
            }
        }
        public bool IsRibUpper
        {
            get { return isRibUpper; }
            set
            {
                isRibUpper = value;
                OnPropertyChanged(DataStrings.ExistRibsColumnWeb);
                OnPropertyChanged(DataStrings.IsRibUpper);
            }
        }
        public bool IsRibLower
        {
            get { return isRibLower; }
            set
            {
                isRibLower = value;
                OnPropertyChanged(DataStrings.ExistRibsColumnWeb);
                OnPropertyChanged(DataStrings.IsRibLower);
            }
        }
        public bool IsRibDiagonal
        {
            get { return isRibDiagonal; }
            set
            {
                isRibDiagonal = value;
                OnPropertyChanged(DataStrings.ExistRibsColumnWeb);
                OnPropertyChanged(DataStrings.IsRibDiagonal);
            }
        }
        /// <summary>
        /// Derived from the three rib flags, so each rib setter raises this name as well; it is not
        /// serialized.
        /// </summary>
        [XmlIgnore]
        public bool ExistRibsColumnWeb
        {
            get
            {
                // True when any of the three rib flags is set.
                return isRibUpper || isRibLower || isRibDiagonal;
            }
        }

        /// <summary>
        /// Plain setter: a replacement bolt object is neither announced nor subscribed here.
        /// </summary>
        public BoltData Bolt
        {
            get { return bolt; }
            set
            {
                bolt = value;
            }
        }
        /// <summary>
        /// Built on each read from the selected section, and not serialized. With no selection it
        /// returns an empty ProfileData, whose values then feed every calculation that uses the
        /// beam.
        /// </summary>
        [XmlIgnore]
        public ProfileData Beam
        {
            get
            {
                if (BeamSection.Selected == null) return (new ProfileData());
                return new ProfileData(BeamSection.Selected);
            }
        }
        [XmlIgnore]
        public ProfileData Column
        {
            get
            {
                if (ColumnSection.Selected == null) return (new ProfileData());
                return new ProfileData(ColumnSection.Selected);
            }
        }

        /// <summary>
        /// Replacing the plate with recalculation on splits its clear length evenly between the
        /// offsets (mode 1 with change mode 0).
        /// </summary>
        public PlateData EndPlate
        {
            get { return endPlate; }
            set
            {
                endPlate = value;
                OnPropertyChanged(DataStrings.EndPlate);
                if (IsReCalc)
                {
                    endPlateChangeMode = 0;
                    UpdateEndPlate(1);
                }
            }
        }
        public PlateData Rib
        {
            get { return rib; }
            set
            {
                rib = value;
                OnPropertyChanged(DataStrings.Rib);
            }
        }
        public StiffenerData StiffenerUpper
        {
            get { return stiffenerUpper; }
            set
            {
                stiffenerUpper = value;
                OnPropertyChanged(DataStrings.StiffenerUpper);
            }
        }
        public StiffenerData StiffenerLower
        {
            get { return stiffenerLower; }
            set
            {
                stiffenerLower = value;
                OnPropertyChanged(DataStrings.StiffenerLower);
            }
        }
        /// <summary>
        /// Changing this flag does not by itself recompute the plate; it takes effect on the next
        /// UpdateEndPlate or section change.
        /// </summary>
        public bool IsEndPlate
        {
            get { return isEndPlate; }
            set
            {
                isEndPlate = value;
                OnPropertyChanged(DataStrings.IsEndPlate);
            }
        }

        #endregion

        #region Сеттеры

        /// <summary>
        /// Функция согласования высоты торцевого листа и его отступов.
        /// </summary>
        /// <param name="mode">Режим пересчёта.</param>
        private void UpdateEndPlate(int mode)
        {
            #region Переменные

            double clearLenght;
            double angle;

            #endregion

            clearLenght = 0;
            // Tilt = |90 - Angle| in degrees, then converted for Math.Cos. At 90 degrees of tilt
            // (Angle 0 or 180) the cosine is zero, so the method leaves without changing anything.
            angle = ConvertAngle(System.Math.PI / 2, true) - Angle;
            angle = Utils.ConvertAngle(System.Math.Abs(angle), false);
            if (angle == System.Math.PI / 2)
            {
                isEndPlateUpdating = false;
                return;
            }
            // Clear length is the part of a user-sized plate beyond the sloped depth. Example:
            // plate 0.4 and depth 0.346 give 0.054. Without a user-sized plate it stays 0.
            if (isEndPlate)
            {
                clearLenght = EndPlate.Height - Beam.Height / System.Math.Cos(angle);
            }

            BeamHeightAngle = Beam.Height / System.Math.Cos(angle);
            // Set only after BeamHeightAngle, and held until the end of the method, so the offset
            // setters below skip their own UpdateEndPlate call.
            isEndPlateUpdating = true;

            switch (mode)
            {
                #region Равенство отступов торцевого листа

                // Mode 0 splits the clear length evenly, 0.027 each in the example. With no
                // user-sized plate both offsets become 0 and the plate height is set to the sloped
                // depth.
                case 0:
                    {
                        EndPlateUpper = Utils.Round(clearLenght / 2);
                        EndPlateLower = Utils.Round(clearLenght / 2);
                        if (!isEndPlate)
                        {
                            EndPlate.Height = Utils.Round(Beam.Height / System.Math.Cos(angle) + EndPlateUpper + EndPlateLower);
                        }
                        break;
                    }

                #endregion

                #region Пересчёт высоты торцевого листа

                // Modes 2 and 3 keep both offsets and rebuild the height from them; the two cases
                // differ only in the order of addition.
                case 2:
                    {
                        EndPlate.Height = Utils.Round(Beam.Height / System.Math.Cos(angle) + EndPlateUpper + EndPlateLower);
                        break;
                    }

                case 3:
                    {
                        EndPlate.Height = Utils.Round(Beam.Height / System.Math.Cos(angle) + EndPlateLower + EndPlateUpper);
                        break;
                    }

                #endregion

                #region Пересчёт отступов торцевого листа

                // Mode 1 and any other mode: the plate height is kept and the offset not last
                // edited absorbs the rest. Example: clear length 0.054 with upper 0.03 gives lower
                // 0.024.
                default:
                    {
                        if (endPlateChangeMode == 1)
                        {
                            EndPlateLower = Utils.Round(clearLenght - EndPlateUpper);
                        }
                        else if (endPlateChangeMode == 2)
                        {
                            EndPlateUpper = Utils.Round(clearLenght - EndPlateLower);
                        }
                        else if (endPlateChangeMode == 0)
                        {
                            EndPlateLower = Utils.Round(clearLenght / 2);
                            EndPlateUpper = Utils.Round(clearLenght / 2);
                        }
                        break;
                    }

                    #endregion
            }
            // Cleared here so that later user edits of the offsets trigger recalculation again.
            isEndPlateUpdating = false;
        }

        /// <summary>
        /// Degree-radian conversion; ConvertAngle(PI/2, true) is used in this class to obtain 90
        /// degrees.
        /// </summary>
        private double ConvertAngle(double angle, bool toDegrees)
        {
            if (toDegrees)
            {
                return angle * 180.0 / System.Math.PI;
            }
            return angle * System.Math.PI / 180.0;
        }

        /// <summary>
        /// Функция вызова обработчика изменения вложенных данных для указанного свойства.
        /// </summary>
        /// <param name="Name">Имя свойства.</param>
        public void SubPropertyChanged(string Name)
        {
            // The property name itself is passed as the sender. Being a string, it matches no
            // sub-object, so only the rule updates, the redraw and the final rebroadcast of the
            // name run.
            Subdata_PropertyChanged(Name, new PropertyChangedEventArgs(Name));
        }

        private void Subdata_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Index changes from section and material selectors are ignored; section changes are
            // handled through Selected.
            if (sender is ProfileSelector && e.PropertyName == DataStrings.Index) return;
            if (sender is MaterialSelector && e.PropertyName == DataStrings.Index) return;

            #region Толщина ребра низа

            // Stiffener thickness minimum = flange thickness / cos(alpha). Example: 10 at alpha 30
            // gives 11.55. It is refreshed on Angle or on this stiffener's flange edits, and is
            // NaN when the stiffener is absent or has no flange.
            if (e.PropertyName == DataStrings.Angle ||
                (sender == stiffenerLower && (e.PropertyName == DataStrings.FlangeThickness || e.PropertyName == DataStrings.IsFalnge)))
            {
                if (StiffenerLower.IsPresent && StiffenerLower.IsFalnge)
                {
                    ruleStiffenerLower.Min = BraveRex.Converters.Units.ValueToMilli(StiffenerLower.FlangeThickness) / System.Math.Cos(Utils.ConvertAngle(System.Math.Abs(alphaAngle), false));
                }
                else
                {
                    ruleStiffenerLower.Min = double.NaN;
                }
            }

            #endregion

            #region Толщина ребра верха

            if (e.PropertyName == DataStrings.Angle ||
                (sender == stiffenerUpper && (e.PropertyName == DataStrings.FlangeThickness || e.PropertyName == DataStrings.IsFalnge)))
            {
                if (StiffenerUpper.IsPresent && StiffenerUpper.IsFalnge)
                {
                    ruleStiffenerUpper.Min = BraveRex.Converters.Units.ValueToMilli(StiffenerUpper.FlangeThickness) / System.Math.Cos(Utils.ConvertAngle(System.Math.Abs(alphaAngle), false));
                }
                else
                {
                    ruleStiffenerUpper.Min = double.NaN;
                }
            }

            #endregion

            #region Длина рёбер

            // Stiffener length minimums are recomputed on Angle or a section change.
            if (e.PropertyName == DataStrings.Angle || (sender is ProfileSelector && e.PropertyName == DataStrings.Selected))
            {
                // When the stiffener is neither present nor flanged, its length may go negative,
                // down to minus the sloped beam flange thickness. Otherwise the limit is lifted
                // with NaN.
                if (StiffenerUpper.IsPresent || StiffenerUpper.IsFalnge)
                {
                    ruleUpperLength.Min = double.NaN;
                }
                else
                {
                    ruleUpperLength.Min = -BraveRex.Converters.Units.ValueToMilli(Beam.FlangeThickness / System.Math.Cos(Utils.ConvertAngle(alphaAngle, false)));
                }
                if (StiffenerLower.IsPresent || StiffenerLower.IsFalnge)
                {
                    ruleLowerLength.Min = double.NaN;
                }
                else
                {
                    ruleLowerLength.Min = -BraveRex.Converters.Units.ValueToMilli(Beam.FlangeThickness / System.Math.Cos(Utils.ConvertAngle(alphaAngle, false)));
                }
            }

            #endregion

            // Rules are kept current even while recalculation is off. Preview, redraw and
            // reconciliation run only when it is on.
            if (!IsReCalc) return;

            App.ReportFactory.PreviewPage.RemovePreviewEC3();
            App.mainProject.Data.UpdateDraw();

            // Notifications about the object itself stop here, after the rule updates. This
            // includes the rebroadcast at the end of this method.
            if (sender == this) return;

            if (sender == endPlate)
            {
                // A plate edit keeps the height and moves the offset not last edited (mode 1 with
                // the stored change mode).
                UpdateEndPlate(1);
                // A new plate height redistributes the bolt spacing in mode 2. A new width
                // recentres the bolts: side = (plate width - gauge) / 2. Example: 0.2 and 0.08
                // give 0.06.
                if (e.PropertyName.CompareTo(DataStrings.Height) == 0 && !isBoltsUpdating)
                {
                    boltsChangeMode = 1;
                    Utils.BoltsSpacingChanged(2, endPlate.Height, boltsChangeMode, bolt, ref isBoltsUpdating);
                }
                if (e.PropertyName.CompareTo(DataStrings.Width) == 0 && !isBoltsUpdating)
                {
                    isBoltsUpdating = true;
                    bolt.DistanceSide = (endPlate.Width - bolt.Width) / 2;
                    isBoltsUpdating = false;
                }
                // After any plate edit, the next ListSpaces change in bolt mode 0 uses change mode
                // 1.
                boltsChangeMode = 1;
            }
            else if (sender is ProfileSelector)
            {
                // With a user-sized plate the plate is kept: the offsets are split evenly and the
                // geometry is redone. Otherwise the whole connection is rebuilt from the new
                // section.
                if (isEndPlate)
                {
                    UpdateEndPlate(0);
                    UpdateGeometry();
                }
                else
                {
                    // Recalculation is switched off first so that the many writes in SetConnection
                    // do not each cascade; SetConnection turns it back on at the end.
                    IsReCalc = false;
                    SetConnection(this);
                }
            }
            else if (sender == stiffenerUpper || sender == stiffenerLower)
            {
                UpdateGeometry();
            }
            else if (sender == bolt)
            {
                // Each bolt edit has its own spacing mode: lower distance 1, upper distance 2,
                // spacing list 0, row count 3. The distance edits also record the change mode used
                // later.
                if (e.PropertyName.CompareTo(DataStrings.DistanceLower) == 0)
                {
                    if (!isBoltsUpdating)
                    {
                        boltsChangeMode = 1;
                        Utils.BoltsSpacingChanged(1, endPlate.Height, boltsChangeMode, bolt, ref isBoltsUpdating);
                    }
                }
                else if (e.PropertyName.CompareTo(DataStrings.DistanceUpper) == 0)
                {
                    if (!isBoltsUpdating)
                    {
                        boltsChangeMode = 2;
                        Utils.BoltsSpacingChanged(2, endPlate.Height, boltsChangeMode, bolt, ref isBoltsUpdating);
                    }
                }
                else if (e.PropertyName.CompareTo(DataStrings.ListSpaces) == 0)
                {
                    if (!isBoltsUpdating)
                    {
                        Utils.BoltsSpacingChanged(0, endPlate.Height, boltsChangeMode, bolt, ref isBoltsUpdating);
                    }
                }
                else if (e.PropertyName.CompareTo(DataStrings.RowsCount) == 0)
                {
                    if (!isBoltsUpdating)
                    {
                        Utils.BoltsSpacingChanged(3, endPlate.Height, boltsChangeMode, bolt, ref isBoltsUpdating);
                    }
                }
                else if (e.PropertyName.CompareTo(DataStrings.Width) == 0)
                {
                    if (!isBoltsUpdating)
                    {
                        isBoltsUpdating = true;
                        bolt.DistanceSide = (endPlate.Width - bolt.Width) / 2;
                        isBoltsUpdating = false;
                    }
                }
                else if (e.PropertyName.CompareTo(DataStrings.DistanceSide) == 0 && !isBoltsUpdating)
                {
                    // Edge distance and gauge are kept complementary across the plate width: gauge
                    // = width - 2 * side. Example: 0.2 and 0.05 give 0.1. The flag stops the
                    // resulting Width event from recomputing the side.
                    isBoltsUpdating = true;
                    bolt.Width = endPlate.Width - bolt.DistanceSide * 2;
                    isBoltsUpdating = false;
                }
            }

            // Rebroadcasts the change from this object, using the sender's string form as the
            // property name.
            OnPropertyChanged(sender.ToString());
        }

        /// <summary>
        /// Rebuilds the cached slope-dependent angles and sizes. It runs on every IsReCalc
        /// assignment, on Angle changes and on stiffener edits.
        /// </summary>
        private void UpdateGeometry()
        {
            #region Угол

            // alpha = |90 - Angle|, folded once by 90 when larger. Examples: Angle 60 gives 30,
            // 120 gives 30, and 200 (possible with recalculation off) gives 110, then 20.
            alphaAngle = ConvertAngle(System.Math.PI / 2, true) - Angle;
            if (alphaAngle < 0)
            {
                alphaAngle = System.Math.Abs(alphaAngle);
            }
            if (alphaAngle > ConvertAngle(System.Math.PI / 2, true))
            {
                alphaAngle -= ConvertAngle(System.Math.PI / 2, true);
            }
            alphaAngle = System.Math.Abs(alphaAngle);

            #endregion

            #region Углы относительного захождения на ребро

            #region Верх

            // Upper stiffener: gamma = atan(L / (H + L tan alpha)) and beta = 90 - gamma - alpha.
            // Example: L = H and alpha 0 give gamma 45 and beta 45.
            gammaUpAngle = Utils.ConvertAngle(System.Math.Atan(StiffenerUpper.Length / (StiffenerUpper.Height + StiffenerUpper.Length * System.Math.Tan(Utils.ConvertAngle(alphaAngle, false)))), true);

            betaUpAngle = Utils.ConvertAngle(System.Math.PI / 2 -
                Utils.ConvertAngle(gammaUpAngle, false) - Utils.ConvertAngle(alphaAngle, false), true);

            #endregion

            #region Низ

            // The lower stiffener subtracts L tan alpha instead. When that makes the denominator
            // negative, gamma is negative and beta = 90 - gamma + alpha can exceed 180; it is then
            // reduced by 180.
            gammaLowAngle = Utils.ConvertAngle(System.Math.Atan(StiffenerLower.Length / (StiffenerLower.Height - StiffenerLower.Length * System.Math.Tan(Utils.ConvertAngle(alphaAngle, false)))), true);

            betaLowAngle = Utils.ConvertAngle(System.Math.PI / 2 -
                Utils.ConvertAngle(gammaLowAngle, false) + Utils.ConvertAngle(alphaAngle, false), true);

            if (betaLowAngle > 180)
            {
                betaLowAngle -= 180;
            }

            #endregion

            // Simplifies to 180 - gammaUp. Example: 135 for gamma 45. The lower angle is 180 -
            // betaLow.
            angleStiffenerUpper = Utils.ConvertAngle(System.Math.PI / 2 + Utils.ConvertAngle(betaUpAngle, false) +
                Utils.ConvertAngle(alphaAngle, false), true);

            angleStiffenerLower = Utils.ConvertAngle(System.Math.PI - Utils.ConvertAngle(betaLowAngle, false), true);

            #endregion

            #region Геометрия свариваемых частей

            #region Толщина полки балки

            // Flange thickness, depth and root radius are each divided by cos(alpha). Example: 0.3
            // deep at alpha 30 gives 0.346.
            thicknessFlangeBeam = Beam.FlangeThickness / System.Math.Cos(Utils.ConvertAngle(alphaAngle, false));

            #endregion

            #region Высота балки

            beamHeigth = Beam.Height / System.Math.Cos(Utils.ConvertAngle(alphaAngle, false));

            #endregion

            #region Радиус скругления стенки двутавровой балки

            beamRadius = Beam.Radius / System.Math.Cos(Utils.ConvertAngle(alphaAngle, false));

            #endregion

            #endregion
        }

        #endregion

        #region Материалы

        /// <summary>
        /// Материал балки.
        /// </summary>
        public MaterialSelector BeamMaterial
        {
            get { return beamMaterial; }
            set
            {
                // A null selector is ignored. Otherwise the old selector's registration in the
                // project material list is swapped for the new one, when a project is loaded.
                if (value == null) return;
                var data = App.mainProject.Data;
                if (data != null) data.General.Materials.Selectors.Remove(beamMaterial);
                beamMaterial = value;
                if (data != null) data.General.Materials.Selectors.Add(beamMaterial);
                OnPropertyChanged(DataStrings.BeamMaterial);
            }
        }
        /// <summary>
        /// Материал колонны.
        /// </summary>
        public MaterialSelector ColumnMaterial
        {
            get { return columnMaterial; }
            set
            {
                if (value == null) return;
                var data = App.mainProject.Data;
                if (data != null) data.General.Materials.Selectors.Remove(columnMaterial);
                columnMaterial = value;
                if (data != null) data.General.Materials.Selectors.Add(columnMaterial);
                OnPropertyChanged(DataStrings.ColumnMaterial);
            }
        }
        /// <summary>
        /// Материал пластин.
        /// </summary>
        public MaterialSelector PlateMaterial
        {
            get { return plateMaterial; }
            set
            {
                if (value == null) return;
                var data = App.mainProject.Data;
                if (data != null) data.General.Materials.Selectors.Remove(plateMaterial);
                plateMaterial = value;
                if (data != null) data.General.Materials.Selectors.Add(plateMaterial);
                OnPropertyChanged(DataStrings.PlateMaterial);
            }
        }
        #endregion

        #region Сечения
        /// <summary>
        /// Сечение балки.
        /// </summary>
        public ProfileSelector BeamSection
        {
            get { return beamSection; }
            set
            {
                if (value == null) return;
                var data = App.mainProject.Data;
                if (data != null) data.General.Sections.Selectors.Remove(beamSection);
                // The new section selector inherits the old one's filter before it replaces it in
                // the project section list.
                value.Filter = beamSection.Filter;
                beamSection = value;
                if (data != null) data.General.Sections.Selectors.Add(beamSection);
                OnPropertyChanged(DataStrings.BeamSection);
            }
        }
        /// <summary>
        /// Сечение колонны.
        /// </summary>
        public ProfileSelector ColumnSection
        {
            get { return columnSection; }
            set
            {
                if (value == null) return;
                var data = App.mainProject.Data;
                if (data != null) data.General.Sections.Selectors.Remove(columnSection);
                value.Filter = columnSection.Filter;
                columnSection = value;
                if (data != null) data.General.Sections.Selectors.Add(columnSection);
                OnPropertyChanged(DataStrings.ColumnSection);
            }
        }
        #endregion

        #region Служебные методы

        /// <summary>
        /// Subscribes the shared change handler; a null sub-object is skipped.
        /// </summary>
        private void AttachSubdata(BaseData subdata)
        {
            if (subdata == null) return;
            subdata.PropertyChanged += Subdata_PropertyChanged;
        }

        /// <summary>
        /// Removes the shared change handler; a null sub-object is skipped.
        /// </summary>
        private void DetachSubdata(BaseData subdata)
        {
            if (subdata == null) return;
            subdata.PropertyChanged -= Subdata_PropertyChanged;
        }

        #endregion

    } //КОНЕЦ КЛАССА
} //КОНЕЦ ПРОСТРАНСТВА ИМЕН
