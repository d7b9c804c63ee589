namespace EC3.Reports
{
    /// <summary>
    /// Класс со строками для формирования отчета
    /// </summary>
    public static class APXStatString
    {
        #region СтрокиДля титульного листа
        /// <summary>
        /// Место, где хранится отчет
        /// </summary>
        public static readonly string ReportFileName = "ректангуляр.docx";

        /// <summary>
        /// Реквижит отверстия
        /// </summary>
        public static readonly string v_IssueID = "?";

        /// <summary>
        /// Наименование сечения
        /// </summary>
        public static readonly string v_W1 = "?";

        /// <summary>
        /// Класс сечения сверху
        /// </summary>       
        public static readonly string v_Wpl1 = "?";

        /// <summary>
        /// Наименование сечения
        /// </summary>
        public static readonly string v_W2 = "?";

        /// <summary>
        /// Класс сечения снизу
        /// </summary>
        public static readonly string v_Wpl2 = "?";

        /// <summary>
        /// Класс болтов
        /// </summary>
        public static readonly string v_Class = "?";
        #endregion

        #region Таблица общих исходных данных
        /// <summary>
        /// Название колонны НАПРАВЛЯЮЩЕЙ
        /// </summary>
        public static readonly string v_b1sect = "?";
        /// <summary>
        /// Название стали колонны
        /// </summary>
        public static readonly string v_b1mat = "?";
        /// <summary>
        /// Высота колонны
        /// </summary>
        public static readonly string v_b1height = "?";
        /// <summary>
        /// Ширина колонны
        /// </summary>
        public static readonly string v_b1width = "?";
        /// <summary>
        /// Толщина стенки
        /// </summary>
        public static readonly string v_b1twb = "?";
        /// <summary>
        /// Толщина полки
        /// </summary>
        public static readonly string v_b1tfb = "?";
        /// <summary>
        /// Расчетный радиус сечения
        /// </summary>
        public static readonly string v_b1ab = "?";
        /// <summary>
        /// Длинна колонны
        /// </summary>
        public static readonly string v_b1lby = "?";
        /// <summary>
        /// Расчетный предел текучести
        /// </summary>
        public static readonly string v_b1fyb = "?";

        /// <summary>
        /// Название балки НА Ригеля
        /// </summary>
        public static readonly string v_b2sect = "?";
        /// <summary>
        /// Название стали колонны
        /// </summary>
        public static readonly string v_b2mat = "?";
        /// <summary>
        /// Высота колонны
        /// </summary>
        public static readonly string v_b2height = "?";
        /// <summary>
        /// Ширина колонны
        /// </summary>
        public static readonly string v_b2width = "?";
        /// <summary>
        /// Толщина стенки
        /// </summary>
        public static readonly string v_b2twb = "?";
        /// <summary>
        /// Толщина полки
        /// </summary>
        public static readonly string v_b2tfb = "?";
        /// <summary>
        /// Расчетный радиус сечения
        /// </summary>
        public static readonly string v_b2ab = "?";
        /// <summary>
        /// Длинна колонны
        /// </summary>
        public static readonly string v_b2lby = "?";
        /// <summary>
        /// Расчетный предел текучести
        /// </summary>
        public static readonly string v_b2fyb = "?";

        /// <summary>
        /// Высота торцевой пластины
        /// </summary>
        public static readonly string v_endplateHP = "?";
        /// <summary>
        /// Ширина торцевой пластины
        /// </summary>        
        public static readonly string v_endplateBP = "?";
        /// <summary>
        /// Толщина торцевой пластины
        /// </summary>
        public static readonly string v_endplateTP = "?";
        /// <summary>
        /// Название стали торцевой пластины
        /// </summary>
        public static readonly string v_endplateMat = "?";
        /// <summary>
        /// Расчетный предел текучести
        /// </summary>
        public static readonly string v_endplateFyb = "?";
        #endregion

        #region Таблица соединительных пластин

        /// <summary>
        /// Вырезанный кусок трубы снизу верха
        /// </summary>
        public static readonly string LowStiff = "?";
        /// <summary>
        /// Вырезанный кусок трубы снизу высота
        /// </summary>
        public static readonly string v_lowStif_hsl = "?";
        /// <summary>
        /// Вырезанный кусок трубы снизу длина
        /// </summary>
        public static readonly string v_lowStif_lsl = "?";
        /// <summary>
        /// Вырезанная стенка
        /// </summary>
        public static readonly string v_lowStif_twsl = "?";
        /// <summary>
        /// Угол
        /// </summary> 
        public static readonly string v_lowStif_ang = "?";
        /// <summary>
        /// Вырезанная полка
        /// </summary>
        public static readonly string v_LowStif_tfsl = "?";
        /// <summary>
        /// Вырезанная полка снизу
        /// </summary>
        public static readonly string v_lowStif_bfsl = "?";
        /// <summary>
        /// Сварка скоса стенки с полкой
        /// </summary>
        public static readonly string LowStiffWeld = "?";
        /// <summary>
        /// Сварка скоса стенки с полкой снизу
        /// </summary>
        public static readonly string v_weld_asl = "?";
        /// <summary>
        /// Вырезанная стенка сверху
        /// </summary>
        public static readonly string UpStiff = "?";
        /// <summary>
        /// Вырезанная стенка сверху высота
        /// </summary>
        public static readonly string v_upStif_hsu = "?";
        /// <summary>
        /// Вырезанная стенка сверху длина
        /// </summary>
        public static readonly string v_upStif_lsu = "?";
        /// <summary>
        /// Вырезанная стенка сверху толщина
        /// </summary>
        public static readonly string v_upStif_twsu = "?";
        /// <summary>
        /// Угол
        /// </summary>
        public static readonly string v_upStif_ang = "?";
        /// <summary>
        /// Вырезанная полка сверху
        /// </summary>
        public static readonly string v_upStif_tfsu = "?";
        /// <summary>
        /// Вырезанная полка сверху снизу
        /// </summary>
        public static readonly string v_upStif_bfsu = "?";
        /// <summary>
        /// Сварка скоса стенки с полкой сверху
        /// </summary>
        public static readonly string UpStiffWeld = "?";
        /// <summary>
        /// Сварка скоса стенки с полкой снизу сверху
        /// </summary>
        public static readonly string v_weld_asu = "?";
        /// <summary>
        /// Диаметр болта
        /// </summary>
        public static readonly string v_bolts_d = "?";
        /// <summary>
        /// Класс болта
        /// </summary>
        public static readonly string v_bolts_cl = "?";
        /// <summary>
        /// Количество рядов вдоль колонны
        /// </summary>
        public static readonly string v_bolts_nh = "?";
        /// <summary>
        /// Количество рядов вдоль ригеля
        /// </summary>
        public static readonly string v_bolts_nv = "?";
        /// <summary>
        /// Количество болтов в 1 ряде
        /// </summary>
        public static readonly string v_bolts_n = "?";
        /// <summary>
        /// Отступ сверху
        /// </summary>
        public static readonly string v_bolts_du = "?";
        /// <summary>
        /// Отступ снизу
        /// </summary>
        public static readonly string v_bolts_dl = "?";
        /// <summary>
        /// Междуосевое растояние
        /// </summary>
        public static readonly string v_bolts_space = "?";
        /// <summary>
        /// Максимальное растояние болтов от стенки
        /// </summary>
        public static readonly string v_bolts_w = "?";
        /// <summary>
        /// Сварка стенки снизу
        /// </summary>
        public static readonly string v_weld_aw = "?";
        /// <summary>
        /// Сварка полки снизу
        /// </summary>
        public static readonly string v_weld_af = "?";
        #endregion

        #region Таблица проверки соединения-Таблица действующих усилий

        /// <summary>
        /// Сверка стенки сверху
        /// </summary>
        public static readonly string v_ForceName = "?";

        /// <summary>
        /// Продольная сила
        /// </summary>
        public static readonly string v_nodForc_N = "?";
        /// <summary>
        /// Поперечная сила
        /// </summary>
        public static readonly string v_nodForc_V = "?";
        /// <summary>
        /// сложное усилие 
        /// </summary>
        public static readonly string v_barForc_N = "?";
        /// <summary>
        /// сложное усилие
        /// </summary>
        public static readonly string v_barForc_M = "?";
        /// <summary>
        /// сложное усилие
        /// </summary>
        public static readonly string v_barForc_V = "?";
        #endregion
        #region Таблица проверки соединения-Таблица результаты проверки
        /// <summary>
        /// Растяженному болту ( NtRd= 55.46 kN)
        /// </summary>
        public static readonly string v_NtRd = "?";
        /// <summary>
        /// Несущая способность болтов (MbplRd = 73.56 kNm)
        /// </summary>
        public static readonly string v_MbplRd = "?";
        /// <summary>
        /// Срезу ( VcRd = 305.19 kN)
        /// </summary>
        public static readonly string v_VcRd = "?";
        /// <summary>
        /// растяжению ( FtRd = 49.91 kN)
        /// </summary>
        public static readonly string v_FtRd = "?";
        /// <summary>
        /// срезу ( FvRd =32.96 kN)
        /// </summary>
        public static readonly string v_FvRd = "?";
        /// <summary>
        /// скольжению ( FsRd = 61.34 kN)
        /// </summary>
        public static readonly string v_FsRd = "?";
        /// <summary>
        /// смятия ( FbRd = 75.60 kN)
        /// </summary>
        public static readonly string v_FbRd = "?";
        /// <summary>
        /// Относительно срезанной полки (FbRdext = 80.87 kN)
        /// </summary>
        public static readonly string v_FbRdext = "?";
        /// <summary>
        /// Опрокидыванию ( BpRd = 328.44 kN)
        /// </summary>
        public static readonly string v_BpRd = "?";
        /// <summary>
        /// Заданная геометрия сечения
        /// </summary>
        public static readonly string v_GeomIng = "?";
        #endregion

        #region Проверка оболочки
        #region Таблица эффективных длин
        /// <summary>
        /// Таблица эффективных длин
        /// </summary>
        public static readonly string EffectLength = "?";

        /// <summary>
        /// 1
        /// </summary>
        public static readonly string t_num1 = "?";
        /// <summary>
        /// m
        /// </summary>
        public static readonly string t_m = "?";
        /// <summary>
        /// m2
        /// </summary>
        public static readonly string t_mx = "?";
        /// <summary>
        /// e
        /// </summary>
        public static readonly string t_e = "?";
        /// <summary>
        /// e2
        /// </summary>
        public static readonly string t_ex = "?";
        /// <summary>
        /// p
        /// </summary>
        public static readonly string t_p = "?";
        /// <summary>
        /// Leff,cp
        /// </summary>
        public static readonly string t_Leff_cp = "?";
        /// <summary>
        /// Leff,nc
        /// </summary>
        public static readonly string t_Leff_nc = "?";
        /// <summary>
        /// Leff,1
        /// </summary>
        public static readonly string t_Leff_1 = "?";
        /// <summary>
        /// Leff,2
        /// </summary>
        public static readonly string t_Leff_2 = "?";
        /// <summary>
        /// Leff,cp,g
        /// </summary>
        public static readonly string t_Leff_cp_g = "?";
        /// <summary>
        /// Leff,nc,g
        /// </summary>
        public static readonly string t_Leff_nc_g = "?";
        /// <summary>
        /// Leff,1,g
        /// </summary>
        public static readonly string t_Leff_1_g = "?";
        /// <summary>
        /// Leff,2,g
        /// </summary>
        public static readonly string t_Leff_2_g = "?";
        #endregion
        #region Прочность на изгиб
        /// <summary>
        /// Эффективная длинна растягиваемых болтов
        /// </summary>
        public static readonly string v_n1 = "?";

        /// <summary>
        /// Ряд1
        /// </summary>
        public static readonly string v_FT1fcRd1 = "?";
        /// <summary>
        /// Ряд2
        /// </summary>
        public static readonly string v_FT1fcRd2 = "?";
        /// <summary>
        /// Ряд3
        /// </summary>
        public static readonly string v_FT1fcRd3 = "?";

        /// <summary>
        /// Прочность на изгиб стенки колонны при растяжении
        /// </summary>
        public static readonly string v_FtwbRd = "?";
        /// <summary>
        /// 1 и 2 вариант
        /// </summary>
        public static readonly string WB = "?";

        /// <summary>
        /// Вырезанная на 3 варианте
        /// </summary>
        public static readonly string v_FtwbRdg = "?";
        /// <summary>
        /// w
        /// </summary>
        public static readonly string v_wg = "?";
        /// <summary>
        /// (w у/ш)
        /// </summary>
        public static readonly string WG = "?";

        /// <summary>
        /// 3 вариант разрушения 1 ряд
        /// </summary>
        public static readonly string v_Ftn1Rdg = "?";
        /// <summary>
        /// n1
        /// </summary>
        public static readonly string v_n1g = "?";
        /// <summary>
        /// (Эффективная длинна у/ш)
        /// </summary>
        public static readonly string N1G = "?";

        /// <summary>
        /// 3 вариант разрушения 2 ряд
        /// </summary>
        public static readonly string v_Ftn2Rdg = "?";
        /// <summary>
        /// n2
        /// </summary>
        public static readonly string v_n2g = "?";
        /// <summary>
        /// (Эффективная длинна у/ш)
        /// </summary>
        public static readonly string N2G = "?";

        /// <summary>
        /// Опрокидывание
        /// </summary>
        public static readonly string v_BpRd1 = "?";

        /// <summary>
        /// Наименьшая несущая способность болта из 3
        /// </summary>
        public static readonly string v_Ft1Rd = "?";

        /// <summary>
        /// Прочность на растяжение
        /// </summary>
        public static readonly string TensionCapacity = "?";
        #endregion
        #region Расчет на прочность при растяжении
        /// <summary>
        /// Расчет на прочность элемента при растяжении
        /// </summary>
        public static readonly string v_NjRd = "?";
        /// <summary>
        /// Расчетная несучя способность в 1 ряду
        /// </summary>
        public static readonly string v_NjRd1 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro1 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond1 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport1 = "?";

        /// <summary>
        /// Расчет на прочность при растяжении
        /// </summary>
        public static readonly string TensionCapacityAll = "?";

        /// <summary>
        /// Условие C. Прочность плиты или стенки колонны при сжатии
        /// </summary>
        public static readonly string v_NcRd = "?";
        /// <summary>
        /// Расч = Макс
        /// </summary>
        public static readonly string v_NNc = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro8 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond8 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport8 = "?";

        /// <summary>
        /// Расчетная несучя способность при сжатии верхней части
        /// </summary>
        public static readonly string v_FcwbRdUp = "?";
        /// <summary>
        /// Расч = Макс
        /// </summary>
        public static readonly string v_Nupper = "?";
        /// <summary>
        /// 1 ряд
        /// </summary>
        public static readonly string v_FcwbRd1Up = "?";
        /// <summary>
        /// 2 ряд
        /// </summary>
        public static readonly string v_FcwbRd2Up = "?";
        /// <summary>
        /// 3 ряд
        /// </summary>
        public static readonly string v_FcwbRd3Up = "?";
        /// <summary>
        /// Прочность верхней части
        /// </summary>
        public static readonly string v_NuFc = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro9 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond9 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport9 = "?";
        /// <summary>
        /// Сжатие верхней части
        /// </summary>
        public static readonly string CompressUp = "?";

        /// <summary>
        /// Расчетная несучя способность при сжатии нижней части
        /// </summary>
        public static readonly string v_FcwbRdLow = "?";
        /// <summary>
        /// Расч = Макс
        /// </summary>
        public static readonly string v_Nlower = "?";
        /// <summary>
        /// 1 ряд
        /// </summary>
        public static readonly string v_FcwbRd1Low = "?";
        /// <summary>
        /// 2 ряд
        /// </summary>
        public static readonly string v_FcwbRd2Low = "?";
        /// <summary>
        /// 3 ряд
        /// </summary>
        public static readonly string v_FcwbRd3Low = "?";
        /// <summary>
        /// Прочность нижней части
        /// </summary>
        public static readonly string v_NlFc = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro10 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond10 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport10 = "?";
        /// <summary>
        /// Сжатие нижней части
        /// </summary>
        public static readonly string CompressLow = "?";

        /// <summary>
        /// Прочность стенки колонны при сжатии
        /// </summary>
        public static readonly string CompresCapAll = "?";
        #endregion
        #region Расчет на прочность при изгибе
        /// <summary>
        /// Эффективная длинна учитывая фланец
        /// </summary>
        public static readonly string v_n2 = "?";

        /// <summary>
        /// Грува за фианцом колонны
        /// </summary>
        public static readonly string v_FT1fcRd11 = "?";
        /// <summary>
        /// Фрува за фланцом колонны
        /// </summary>
        public static readonly string v_FT1fcRd21 = "?";
        /// <summary>
        /// Кнаружи от фланеца колонны
        /// </summary>
        public static readonly string v_FT1fcRd31 = "?";

        /// <summary>
        /// Прочность на изгиб стенки колонны при растяжении
        /// </summary>
        public static readonly string v_FtbwbRd = "?";
        /// <summary>
        /// 1 и 2 Вариант
        /// </summary>
        public static readonly string BWB = "?";

        /// <summary>
        /// Кнаружи от фланеца колонны
        /// </summary>
        public static readonly string v_FtbwbRdg = "?";
        /// <summary>
        /// w
        /// </summary>
        public static readonly string v_bwg = "?";
        /// <summary>
        /// (w фланца/полки)
        /// </summary>
        public static readonly string BWG = "?";

        /// <summary>
        /// Прочность элемента 3ий вариант 1 ряд
        /// </summary>
        public static readonly string v_Ftbn1Rdg = "?";
        /// <summary>
        /// n1
        /// </summary>
        public static readonly string v_bn1g = "?";
        /// <summary>
        /// (Эффективная длинна фланца)
        /// </summary>
        public static readonly string BN1G = "?";

        /// <summary>
        /// Прочность элемента 3ий вариант 2 ряд
        /// </summary>
        public static readonly string v_Ftbn2Rdg = "?";
        /// <summary>
        /// n2
        /// </summary>
        public static readonly string v_bn2g = "?";
        /// <summary>
        /// (Эффективная длинна фланца)
        /// </summary>
        public static readonly string BN2G = "?";

        /// <summary>
        /// Опрокидывание
        /// </summary>
        public static readonly string v_BpRd2 = "?";

        /// <summary>
        /// Расчетное сопротивление растяжению болтов
        /// </summary>
        public static readonly string v_FcfdRD = "?";

        /// <summary>
        /// Интерполирование
        /// </summary>
        public static readonly string v_Ft1Rd1 = "?";

        /// <summary>
        /// Расчетная несущая способность смежного ряда
        /// </summary>
        public static readonly string v_Ft1RdT = "?";
        /// <summary>
        /// =
        /// </summary>
        public static readonly string FtRdT = "?";

        /// <summary>
        /// Расчетная несущая способность рассматриваемого ряда
        /// </summary>
        public static readonly string v_Ft1RdR = "?";
        /// <summary>
        /// =
        /// </summary>
        public static readonly string FtRdR = "?";

        /// <summary>
        /// Прочность на изгиб
        /// </summary>
        public static readonly string BendingCapacity = "?";
        #endregion
        #region Расчет на прочность при изгибе и растяжении
        /// <summary>
        /// Нет в столбце "рассматриваемый ряд болтов"
        /// </summary>
        public static readonly string v_NotNextRow = "?";
        /// <summary>
        /// В столбце "рассматриваемый ряд болтов"
        /// </summary>
        public static readonly string NextRow = "?";
        /// <summary>
        /// j
        /// </summary>
        public static readonly string t_num = "?";
        /// <summary>
        /// hj
        /// </summary>
        public static readonly string t_hjVal = "?";
        /// <summary>
        /// FtjRd
        /// </summary>
        public static readonly string t_FtjVal = "?";
        /// <summary>
        /// Совместное растяжение и изгиб
        /// </summary>
        public static readonly string TensForces = "?";

        /// <summary>
        /// Расчетная несущая способность колонны на изгиб
        /// </summary>
        public static readonly string v_MjRd = "?";
        /// <summary>
        /// Расчетная несущая способность 1 ряда
        /// </summary>
        public static readonly string v_MjRd1 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro2 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond2 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport2 = "?";
        /// <summary>
        /// Соединение на момент
        /// </summary>
        public static readonly string BendingCap = "?";

        /// <summary>
        /// Продольная сила и момент с учетом сдвига соединения
        /// </summary>
        public static readonly string v_MplusN = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro3 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond3 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport3 = "?";
        /// <summary>
        /// Сложное усилие
        /// </summary>
        public static readonly string MNCond = "?";
        #endregion
        #region Расчет на прочность при срезе и растяжении
        /// <summary>
        /// +
        /// </summary>
        public static readonly string v_conCat1 = "?";
        /// <summary>
        /// hj
        /// </summary>
        public static readonly string v_bLf = "?";

        /// <summary>
        /// Эффективная длинна учитывая фланец
        /// </summary>
        public static readonly string v_n3 = "?";

        /// <summary>
        /// Грува за фланцом колонны
        /// </summary>
        public static readonly string v_FvnRd1 = "?";
        /// <summary>
        /// Фрува внутри фланца колонны
        /// </summary>
        public static readonly string v_FvnRd2 = "?";
        /// <summary>
        /// Кнаружи от фланеца колонны
        /// </summary>
        public static readonly string v_FvnRd3 = "?";
        /// <summary>
        /// Прочность на изгиб и растяжение болтов
        /// </summary>
        public static readonly string CapRow = "?";

        /// <summary>
        /// Расчетная прочность на срез болтов лунки в колонне
        /// </summary>
        public static readonly string v_VjRd = "?";
        /// <summary>
        /// Расчетная прочность на срез 1 ряда
        /// </summary>
        public static readonly string v_VjRd1 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro4 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond4 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport4 = "?";
        /// <summary>
        /// +
        /// </summary>
        public static readonly string v_conCat2 = "?";
        /// <summary>
        /// ks
        /// </summary>
        public static readonly string v_Ks = "?";
        /// <summary>
        /// m
        /// </summary>
        public static readonly string v_M = "?";
        /// <summary>
        /// Fp,C
        /// </summary>
        public static readonly string v_FpC = "?";

        /// <summary>
        /// Расчетная прочность на скольжение соединения
        /// </summary>
        public static readonly string v_VsRdser = "?";
        /// <summary>
        /// Requirement_1.1
        /// </summary>
        public static readonly string SlipBC = "?";
        /// <summary>
        /// Расчетная прочность соединения на скольжение
        /// </summary>
        public static readonly string v_VsRdser1 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro5 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond5 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport5 = "?";
        /// <summary>
        /// Сдвиг и растяжение соединения на скольжение
        /// </summary>
        public static readonly string SlipVeriBC = "?";

        /// <summary>
        /// Растяжение и сдвиг
        /// </summary>
        public static readonly string v_NnetRd = "?";
        /// <summary>
        /// Requirement_3
        /// </summary>
        public static readonly string SlipC = "?";
        /// <summary>
        /// То же
        /// </summary>
        public static readonly string v_VVnetRd = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro17 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond17 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport17 = "?";
        /// <summary>
        /// Сдвиг и растяжение соединения на скольжение
        /// </summary>
        public static readonly string SlipVeriC = "?";

        /// <summary>
        /// Несущая способность при срезе болтового соединения
        /// </summary>
        public static readonly string ShearCap = "?";
        #endregion
        #region Расчет на прочность при комбинированном действии сдвига и растяжения
        /// <summary>
        /// Ab
        /// </summary>
        public static readonly string v_Aw = "?";
        /// <summary>
        /// Aw,y
        /// </summary>
        public static readonly string v_Awy = "?";
        /// <summary>
        /// Lw,y
        /// </summary>
        public static readonly string v_lwy = "?";
        /// <summary>
        /// перпендикулярная
        /// </summary>
        public static readonly string v_operp = "?";
        /// <summary>
        /// параллельная
        /// </summary>
        public static readonly string v_Tpar = "?";
        /// <summary>
        /// Bw
        /// </summary>
        public static readonly string v_Bw = "?";

        /// <summary>
        /// Сложное усилие 2
        /// </summary>
        public static readonly string v_force1 = "?";
        /// <summary>
        /// Сложное усилие 2
        /// </summary>
        public static readonly string v_force2 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro6 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond6 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport6 = "?";

        /// <summary>
        /// Сложное усилие 3
        /// </summary>
        public static readonly string v_force3 = "?";
        /// <summary>
        /// Сложное усилие 3
        /// </summary>
        public static readonly string v_force4 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro7 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond7 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport7 = "?";

        /// <summary>
        /// Растяжение и срез NNt
        /// </summary>
        public static readonly string AddVeriNNt = "?";
        /// <summary>
        /// В1
        /// </summary>
        public static readonly string v_force13 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro13 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond13 = "?";

        /// <summary>
        /// Растяжение и срез NNc
        /// </summary>
        public static readonly string AddVeriNNc = "?";
        /// <summary>
        /// В2
        /// </summary>
        public static readonly string v_force14 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro14 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond14 = "?";
        /// <summary>
        /// В3
        /// </summary>
        public static readonly string v_force15 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro15 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond15 = "?";

        /// <summary>
        /// Изгиб и срез M
        /// </summary>
        public static readonly string AddVeriM = "?";
        /// <summary>
        /// В4
        /// </summary>
        public static readonly string v_force16 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro16 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond16 = "?";

        /// <summary>
        /// Изгиб и срез V
        /// </summary>
        public static readonly string AddVeriV = "?";
        /// <summary>
        /// Соединение удовлетворяет условиям прочности
        /// </summary>
        public static readonly string v_conectVeri = "?";

        /// <summary>
        /// Значение, объясняющее что это самое критическое сечение
        /// </summary>
        public static readonly string isCritical = "?";
        /// <summary>
        /// Значение, объясняющее что это самое критическое сечение
        /// </summary>
        public static readonly string v_isCritical = "?";

        #endregion
        #region Таблица проверок и значения самых критических сил. normForceTable
        /// <summary>
        /// 1. Растяжение стенки колонны
        /// </summary>
        public static readonly string Crit1 = "?";
        /// <summary>
        /// NjRd
        /// </summary>
        public static readonly string v_NjRd11 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro11 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond11 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport11 = "?";

        /// <summary>
        /// 8. Сжатие стенки колонны
        /// </summary>
        public static readonly string Crit8 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro81 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond81 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport81 = "?";

        /// <summary>
        /// 9. Растяжение горизонтальной пластины нижнего ряда
        /// </summary>
        public static readonly string Crit9 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro91 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond91 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport91 = "?";

        /// <summary>
        /// 10. Сжатие горизонтальной пластины нижнего ряда
        /// </summary>
        public static readonly string Crit10 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro101 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond101 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport101 = "?";

        /// <summary>
        /// 2. Изгиб колонны
        /// </summary>
        public static readonly string Crit2 = "?";
        /// <summary>
        /// MjRd
        /// </summary>
        public static readonly string v_MjRd11 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro21 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond21 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport21 = "?";

        /// <summary>
        /// 3. Прочность сварки. Сдвиг и растяжение соединения
        /// </summary>
        public static readonly string Crit3 = "?";
        /// <summary>
        /// Последнее слагаемое
        /// </summary>
        public static readonly string v_MplusN1 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro31 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond31 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport31 = "?";

        /// <summary>
        /// 4. Сдвиг при срезе
        /// </summary>
        public static readonly string Crit4 = "?";
        /// <summary>
        /// VjRd
        /// </summary>
        public static readonly string v_VjRd11 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro41 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond41 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport41 = "?";

        /// <summary>
        /// 5. Прочность соединения на скольжение
        /// </summary>
        public static readonly string Crit5 = "?";
        /// <summary>
        /// VsRdv
        /// </summary>
        public static readonly string v_VsRdser11 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro51 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond51 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport51 = "?";

        /// <summary>
        /// 6. Сдвиг и срез NNt
        /// </summary>
        public static readonly string Crit6 = "?";
        /// <summary>
        /// B1
        /// </summary>
        public static readonly string v_force11 = "?";
        /// <summary>
        /// B1_1
        /// </summary>
        public static readonly string v_force21 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro61 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond61 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport61 = "?";

        /// <summary>
        /// 7. Сдвиг и срез NNc
        /// </summary>
        public static readonly string Crit7 = "?";
        /// <summary>
        /// B2
        /// </summary>
        public static readonly string v_force31 = "?";
        /// <summary>
        /// B2_1
        /// </summary>
        public static readonly string v_force41 = "?";
        /// <summary>
        /// Условие
        /// </summary>
        public static readonly string v_arro71 = "?";
        /// <summary>
        /// Условие выполнено
        /// </summary>
        public static readonly string v_isCond71 = "?";
        /// <summary>
        /// Перебор
        /// </summary>
        public static readonly string v_proport71 = "?";

        /// <summary>
        /// 5.Проверка соединения на скольжение
        /// </summary>
        public static readonly string Crit5C = "?";

        /// <summary>
        /// VvnetRD
        /// </summary>
        public static readonly string v_VVnetRD1 = "?";

        /// <summary>
        /// 13. Растяжение  и срез NNt/der
        /// </summary>
        public static readonly string Crit13 = "?";

        /// <summary>
        /// 14. Растяжение и срез NNc/der
        /// </summary>
        public static readonly string Crit14 = "?";

        /// <summary>
        /// 15. Растяжение и срез Mn/der
        /// </summary>
        public static readonly string Crit15 = "?";

        /// <summary>
        /// 16. Растяжение и срез VN/der
        /// </summary>
        public static readonly string Crit16 = "?";

        #endregion

        #region Таблица предупреждений
        /// <summary>
        /// Комбинированное действие растяжения и сдвига болтов не учитывалось из-за 
        /// большого количества болтов
        /// </summary>
        public static readonly string v_WarningMessage = "?";
        #endregion

        #region Константы для отображения и скрытия таблиц, строк и столбцов
        /// <summary>
        /// Текст для нуля для отображения и скрытия таблиц, строк и столбцов
        /// </summary>
        public static readonly string Nul0 = "?";
        /// <summary>
        /// слово Предупреждения
        /// </summary>
        public static readonly string WarMes = "?";
        /// <summary>
        /// Предупреждения
        /// </summary>
        public static readonly string WarningsCap = "?";

        /// <summary>
        /// Краткие результаты общий - с учетом сдвига - Растяжение 
        /// </summary>
        public static readonly string SummTab_Tens = "?";

        /// <summary>
        /// Краткие результаты общий - с учетом сдвига - Изгиб
        /// </summary>
        public static readonly string SummTab_Bend = "?";

        /// <summary>
        /// Краткие результаты общий - с учетом сдвига - Момент Продольная сила    
        /// </summary>
        public static readonly string SummTab_MN = "?";

        /// <summary>
        /// Краткие результаты общий - с учетом сдвига - Срез 
        /// </summary>
        public static readonly string SummTab_Shear = "?";

        /// <summary>
        /// Краткие результаты общий - с учетом сдвига - Сжатие 
        /// </summary>
        public static readonly string SummTab_Compres = "?";

        /// <summary>
        /// Mpl,1,Rd
        /// </summary>
        public static readonly string v_Mpl1Rd = "?";

        /// <summary>
        /// Mpl,2,Rd
        /// </summary>
        public static readonly string v_Mpl2Rd = "?";

        /// <summary>
        /// FvRdReplaser
        /// </summary>
        public static readonly string FvRdReplaser = "?";

        /// <summary>
        /// FsRdReplaser
        /// </summary>
        public static readonly string FsRdReplaser = "?";
        #endregion
        #endregion
    }
}
