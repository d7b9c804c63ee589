namespace EC3.Calc.CalcHelper
{
    /// <summary>
    /// Отдельный класс, который содержит результаты расчета прочности монтажного сварного стыка
    /// </summary>
    public class ResultWelding
    {
        #region Поля
        /// <summary>
        /// Расчетная площадь
        /// </summary>
        private double _Aw;

        /// <summary>
        /// Геометрические характеристики стального сечения стенки сварного стыка
        /// </summary>
        private double _Awy;

        /// <summary>
        /// Геометрические характеристики стального сечения стенки сварного стыка
        /// </summary>
        private double _Awz;

        /// <summary>
        /// Геометрические характеристики стального сечения сварного стыка
        /// </summary>
        private double _Iy;

        /// <summary>
        /// Геометрические характеристики стального сечения сварного стыка
        /// </summary>
        private double _Iz;

        /// <summary>
        /// Напряжения в сварном шве в плоскости, перпендикулярной ОY.
        /// Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее.
        /// </summary>
        private double _Qy;

        /// <summary>
        /// Напряжения в сварном шве в плоскости, перпендикулярной ОZ.
        /// Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее.
        /// </summary>
        private double _Qz;

        /// <summary>
        /// Нормальное касательное напряжение в сварном шве. Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее
        /// </summary>
        private double _Tpary;

        /// <summary>
        /// Перпендикулярное касательное напряжение в сварном шве.
        /// </summary>
        private double _Tparz;

        /// <summary>
        /// Тангенциальное касательное напряжение в сварном шве.
        /// Знак «плюс» означает, что его направление совпадает с направлением системы координат, работающими с напряжениями,
        /// знак «минус» — противоположно этому направлению.
        /// </summary>
        private double _Tperpy;

        /// <summary>
        /// Тангенциальное касательное напряжение в сварном шве.
        /// Знак «плюс» означает, что его направление совпадает с направлением системы координат, работающими с напряжениями,
        /// знак «минус» — противоположно этому направлению.
        /// </summary>
        private double _Tperpz;

        /// <summary>
        /// Касательное напряжение в стенке в плоскости, перпендикулярной ОY. Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее.
        /// </summary>
        private double _Sqy;

        /// <summary>
        /// Касательное напряжение в стенке в плоскости, перпендикулярной ОZ. Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее.
        /// </summary>
        private double _Sqz;

        /// <summary>
        /// Расстояние для стенки от расчетной точки (-ВALКЯ) до максимальных сжимающего PROP1Y и растягивающего PROP1Z нормальных напряжений
        /// </summary>
        private double _Prop1y;

        /// <summary>
        /// Расстояние для стенки от расчетной точки (-ВALКЯ) до максимальных сжимающего PROP1Y и растягивающего PROP1Z нормальных напряжений
        /// </summary>
        private double _Prop1z;

        /// <summary>
        /// Расстояние для стенки от расчетной точки (-ВALКЯ) до максимальных сжимающего PROP2Y и растягивающего PROP2Z касательных напряжений
        /// </summary>
        private double _Prop2y;

        /// <summary>
        /// Расстояние для стенки от расчетной точки (-ВALКЯ) до максимальных сжимающего PROP2Y и растягивающего PROP2Z касательных напряжений
        /// </summary>
        private double _Prop2z;

        /// <summary>
        /// Нормальное напряжение в элементах сечения, рассчитанное без учета коэффициента γY (с представлено в системе координат сварного стыка)
        /// </summary>
        private double _FuBwYm;

        /// <summary>
        /// Результат оценки прочности сечения относительно оси Y по формуле (9): положительное нормальное напряжение
        /// </summary>
        private double _Fu09Ym;

        /// <summary>
        /// Толщина стенки элемента
        /// </summary>
        private double _Bw;

        /// <summary>
        /// Среднее нормальное напряжение в стенке в плоскости, перпендикулярной оси ОY(продольной оси)
        /// </summary>
        private double _Avery;

        /// <summary>
        /// Среднее нормальное напряжение в стенке в плоскости, перпендикулярной оси ОZ(вдоль локальной оси полки)
        /// </summary>
        private double _Averz;

        /// <summary>
        /// Расчетное продольное воздействие по волокнам, перпендикулярным оси шва NF: продольное напряжение
        /// </summary>
        private double _Nfy;

        /// <summary>
        /// Расчетное продольное воздействие по волокнам, перпендикулярным оси шва NF: поперечное напряжение
        /// </summary>
        private double _Nfz;

        /// <summary>
        /// Нормальное касательное напряжение в сварном шве. Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее
        /// </summary>
        private double _TparColStify;

        /// <summary>
        /// перпендикулярное касательное напряжение в сварном шве
        /// </summary>
        private double _TparColStifz;

        /// <summary>
        /// Тангенциальное касательное напряжение в сварном шве.Знак «плюс» означает, что его направление совпадает с направлением системы координат, 
        /// работающими с напряжениями, знак «минус» — противоположно этому направлению
        /// </summary>
        private double _TperpColStify;

        /// <summary>
        /// Тангенциальное касательное напряжение в сварном шве.Знак «плюс» означает, что его направление совпадает с направлением системы координат, 
        /// работающими с напряжениями, знак «минус» — противоположно этому направлению
        /// </summary>
        private double _TperpColStifz;

        /// <summary>
        /// Касательное напряжение в стенке
        /// </summary>
        private double _SqColStify;

        /// <summary>
        /// Касательное напряжение в стенке
        /// </summary>
        private double _SqColStifz;

        /// <summary>
        /// Расстояние для стенки от расчетной точки  (-ВALКЯ) до максимальных сжимающего PROP1COLSTIFY и растягивающего PROP1COLSTIFZ нормальных напряжений 
        /// </summary>
        private double _PropColStif1y;

        /// <summary>
        /// Расстояние для стенки от расчетной точки  (-ВALКЯ) до максимальных сжимающего PROP1COLSTIFY и растягивающего PROP1COLSTIFZ нормальных напряжений
        /// </summary>
        private double _PropColStif1z;

        /// <summary>
        /// расстояние для стенки от расчетной точки  (-ВALКЯ) до максимальных растягивающего PROP2COLSTIFY и сжимающего PROP2COLSTIFZ касательных напряжений
        /// </summary>
        private double _PropColStif2y;

        /// <summary>
        /// расстояние для стенки от расчетной точки  (-ВALКЯ) до максимальных растягивающего PROP2COLSTIFY и сжимающего PROP2COLSTIFZ касательных напряжений
        /// </summary>
        private double _PropColStif2z;
        #endregion

        #region Свойства
        /// <summary>
        /// Расчетная площадь.
        /// </summary>
        public double Aw
        {
            // The class only stores values. No setter validates, converts units or recomputes
            // anything, so every number read back is exactly what the calculation code last wrote,
            // including NaN, infinities or negative values.
            get { return _Aw; }
            // Aw is stored on its own and is not derived from Awy and Awz here. If those values
            // must stay consistent, the writer has to keep them so.
            set { _Aw = value; }
        }

        /// <summary>
        /// Геометрические характеристики стального сечения по оси OY.
        /// </summary>
        public double Awy
        {
            // An unset property reads as 0.0, the default for a double field. A section property
            // or stress that was never assigned therefore looks the same as a computed zero to
            // reporting code.
            get { return _Awy; }
            set { _Awy = value; }
        }

        /// <summary>
        /// Геометрические характеристики стального сечения по оси OZ.
        /// </summary>
        public double Awz
        {
            get { return _Awz; }
            set { _Awz = value; }
        }

        /// <summary>
        /// Геометрические характеристики стального сечения по оси Y
        /// </summary>
        public double Iy
        {
            // Iy and Iz are plain stored values with no check against zero. Code that divides by
            // them gets infinity or NaN from double arithmetic instead of an exception.
            get { return _Iy; }
            set { _Iy = value; }
        }

        /// <summary>
        /// Геометрические характеристики стального сечения по оси Z
        /// </summary>
        public double Iz
        {
            get { return _Iz; }
            set { _Iz = value; }
        }

        /// <summary>
        /// Напряжения в сварном шве в плоскости, перпендикулярной ОY.Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее.
        /// </summary>
        public double Qy
        {
            // The sign of Qy carries meaning: plus is tension and minus is compression. Code that
            // takes the absolute value before storing loses that distinction for every reader.
            get { return _Qy; }
            set { _Qy = value; }
        }

        /// <summary>
        /// Напряжения в сварном шве в плоскости, перпендикулярной ОZ.Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее.
        /// </summary>
        public double Qz
        {
            // Qz follows the same sign rule as Qy, plus for tension and minus for compression. The
            // y and z values are independent fields, so updating one never changes the other.
            get { return _Qz; }
            set { _Qz = value; }
        }

        /// <summary>
        /// Нормальное касательное напряжение в сварном шве. Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее
        /// </summary>
        public double Tpary
        {
            // Tpary keeps its sign as written. Callers that combine stresses rely on the sign rule
            // in the summary above, not on any normalisation here.
            get { return _Tpary; }
            set { _Tpary = value; }
        }

        /// <summary>
        /// Перпендикулярное касательное напряжение в сварном шве.
        /// </summary>
        public double Tparz
        {
            get { return _Tparz; }
            set { _Tparz = value; }
        }

        /// <summary>
        /// Тангенциальное касательное напряжение в сварном шве.Знак «плюс» означает, что его направление совпадает с направлением системы координат, работающими с напряжениями,
        /// знак «минус» — противоположно этому направлению.
        /// </summary>
        public double Tperpy
        {
            // The sign of Tperpy is measured against the stress coordinate system. A value taken
            // from a different axis orientation must be converted before it is assigned.
            get { return _Tperpy; }
            set { _Tperpy = value; }
        }

        /// <summary>
        /// Тангенциальное касательное напряжение в сварном шве.Знак «плюс» означает, что его направление совпадает с направлением системы координат, работающими с напряжениями,
        /// знак «минус» — противоположно этому направлению.
        /// </summary>
        public double Tperpz
        {
            // Tperpz uses the same sign rule as Tperpy, relative to the stress coordinate system.
            get { return _Tperpz; }
            set { _Tperpz = value; }
        }

        /// <summary>
        /// Касательное напряжение в стенке в плоскости, перпендикулярной ОY. Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее.
        /// </summary>
        public double Sqy
        {
            // Sqy and Sqz describe the web, not the weld. They sit beside the weld stresses Qy and
            // Qz but are separate values.
            get { return _Sqy; }
            set { _Sqy = value; }
        }

        /// <summary>
        /// Касательное напряжение в стенке в плоскости, перпендикулярной ОZ. Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее.
        /// </summary>
        public double Sqz
        {
            get { return _Sqz; }
            set { _Sqz = value; }
        }

        /// <summary>
        /// Расстояние для стенки от расчетной точки (-ВALКЯ) до максимальных сжимающего PROP1Y и растягивающего PROP1Z нормальных напряжений
        /// </summary>
        public double Prop1y
        {
            // The Prop1 and Prop2 pairs are distances, not stresses. Prop1 relates to normal
            // stresses and Prop2 to shear stresses, per the summaries, and nothing here enforces a
            // sign or range.
            get { return _Prop1y; }
            set { _Prop1y = value; }
        }

        /// <summary>
        /// Расстояние для стенки от расчетной точки (-ВALКЯ) до максимальных сжимающего PROP1Y и растягивающего PROP1Z нормальных напряжений
        /// </summary>
        public double Prop1z
        {
            get { return _Prop1z; }
            set { _Prop1z = value; }
        }

        /// <summary>
        /// Расстояние для стенки от расчетной точки (-ВALКЯ) до максимальных сжимающего PROP2Y и растягивающего PROP2Z касательных напряжений
        /// </summary>
        public double Prop2y
        {
            get { return _Prop2y; }
            set { _Prop2y = value; }
        }

        /// <summary>
        /// Расстояние для стенки от расчетной точки (-ВALКЯ) до максимальных сжимающего PROP2Y и растягивающего PROP2Z касательных напряжений
        /// </summary>
        public double Prop2z
        {
            get { return _Prop2z; }
            set { _Prop2z = value; }
        }

        /// <summary>
        /// Нормальное напряжение в элементах сечения, рассчитанное без учета коэффициента γY 
        /// (с представлено в системе координат сварного стыка)
        /// </summary>
        public double FuBwYm
        {
            // FuBwYm is stored without the γY factor, per its summary. Code that compares it with
            // factored values must apply that factor itself.
            get { return _FuBwYm; }
            set { _FuBwYm = value; }
        }

        /// <summary>
        /// Результат оценки прочности сечения относительно оси Y по формуле(9): положительное нормальное напряжение
        /// </summary>
        public double Fu09Ym
        {
            // Fu09Ym holds a stored result and nothing here recomputes it. Changing the inputs
            // after it is set does not update it.
            get { return _Fu09Ym; }
            set { _Fu09Ym = value; }
        }

        /// <summary>
        /// Толщина стенки элемента.
        /// </summary>
        public double Bw
        {
            // Bw, the web thickness, is stored separately from the stresses. Nothing checks that
            // it is positive or matches the thickness used to compute the web stresses.
            get { return _Bw; }
            set { _Bw = value; }
        }

        /// <summary>
        /// Среднее нормальное напряжение в стенке в плоскости, перпендикулярной оси ОY(продольной оси)
        /// </summary>
        public double Avery
        {
            // Avery and Averz are stored averages. They are not computed from the other fields in
            // this class.
            get { return _Avery; }
            set { _Avery = value; }
        }

        /// <summary>
        /// Среднее нормальное напряжение в стенке в плоскости, перпендикулярной оси ОZ(вдоль локальной оси полки)
        /// </summary>
        public double Averz
        {
            get { return _Averz; }
            set { _Averz = value; }
        }

        /// <summary>
        /// Расчетное продольное воздействие по волокнам, перпендикулярным оси шва NF: продольное напряжение
        /// </summary>
        public double Nfy
        {
            // Nfy and Nfz are independent inputs or results for the longitudinal and transverse
            // parts. Each must be set explicitly.
            get { return _Nfy; }
            set { _Nfy = value; }
        }

        /// <summary>
        /// Расчетное продольное воздействие по волокнам, перпендикулярным оси шва NF: поперечное напряжение
        /// </summary>
        public double Nfz
        {
            get { return _Nfz; }
            set { _Nfz = value; }
        }

        /// <summary>
        /// Нормальное касательное напряжение в сварном шве. Знак «плюс» — растягивающее напряжение, знак «минус» — сжимающее
        /// </summary>
        public double TparColStify
        {
            // The ColStif group mirrors the Tpar, Tperp, Sq and Prop group above, but for the web
            // stiffener. Both groups coexist, so readers must pick the group that matches the
            // element being reported.
            get { return _TparColStify; }
            set { _TparColStify = value; }
        }

        /// <summary>
        /// перпендикулярное касательное напряжение в сварном шве
        /// </summary>
        public double TparColStifz
        {
            get { return _TparColStifz; }
            set { _TparColStifz = value; }
        }

        /// <summary>
        /// Тангенциальное касательное напряжение в сварном шве.
        /// Знак «плюс» означает, что его направление совпадает с направлением системы координат, работающими с напряжениями, 
        /// знак «минус» — противоположно этому направлению
        /// </summary>
        public double TperpColStify
        {
            // TperpColStify follows the same sign rule as Tperpy, relative to the stress
            // coordinate system.
            get { return _TperpColStify; }
            set { _TperpColStify = value; }
        }

        /// <summary>
        /// Тангенциальное касательное напряжение в сварном шве.
        /// Знак «плюс» означает, что его направление совпадает с направлением системы координат, работающими с напряжениями,
        /// знак «минус» — противоположно этому направлению
        /// </summary>
        public double TperpColStifz
        {
            get { return _TperpColStifz; }
            set { _TperpColStifz = value; }
        }

        /// <summary>
        /// Касательное напряжение в стенке
        /// </summary>
        public double SqColStify
        {
            // SqColStify and SqColStifz have no sign convention stated in their summaries, unlike
            // Sqy and Sqz.
            get { return _SqColStify; }
            set { _SqColStify = value; }
        }

        /// <summary>
        /// Касательное напряжение в стенке
        /// </summary>
        public double SqColStifz
        {
            get { return _SqColStifz; }
            set { _SqColStifz = value; }
        }

        /// <summary>
        /// Расстояние для стенки от расчетной точки  (-ВALКЯ) до максимальных сжимающего PROP1COLSTIFY и растягивающего PROP1COLSTIFZ нормальных напряжений 
        /// </summary>
        public double PropColStif1y
        {
            // The PropColStif1 pair relates to normal stresses in the stiffener web. As with
            // Prop1, the values are stored as given.
            get { return _PropColStif1y; }
            set { _PropColStif1y = value; }
        }

        /// <summary>
        /// Расстояние для стенки от расчетной точки  (-ВALКЯ) до максимальных сжимающего PROPCOLSTIF1Y и растягивающего PROPCOLSTIF1Z нормальных напряжений
        /// </summary>
        public double PropColStif1z
        {
            get { return _PropColStif1z; }
            set { _PropColStif1z = value; }
        }

        /// <summary>
        /// расстояние для стенки от расчетной точки  (-ВALКЯ) до максимальных растягивающего PROP2COLSTIFY и сжимающего PROP2COLSTIFZ касательных напряжений
        /// </summary>
        public double PropColStif2y
        {
            // In the PropColStif2 summaries the tensile and compressive roles of y and z are the
            // reverse of the Prop2 summaries. Code that treats both pairs alike should go by the
            // actual values.
            get { return _PropColStif2y; }
            set { _PropColStif2y = value; }
        }

        /// <summary>
        /// расстояние для стенки от расчетной точки  (-ВALКЯ) до максимальных растягивающего PROP2COLSTIFY и сжимающего PROP2COLSTIFZ касательных напряжений
        /// </summary>
        public double PropColStif2z
        {
            get { return _PropColStif2z; }
            set { _PropColStif2z = value; }
        }
        #endregion
    }
}
