/*
 * Holds a set of named distances and dimensions as plain read-write values, with no logic of its
 * own. An instance starts empty, and its properties are then filled one by one. Nothing here links
 * the values to each other, so no value is checked against another, for example plate width
 * against profile width.
 */
namespace EC3.Calc.CalcHelper
{
    public class DistForTension
    {
        /// <summary>
        /// Four flange distances, one for each name prefix. The setters do no checks, so negative
        /// or NaN values are stored as given.
        /// </summary>
        private double _upFlDist;
        private double _leFlDist;
        private double _riFlDist;
        private double _doFlDist;
        /// <summary>
        /// Three paired variants are kept apart from the four single-side values above, and nothing
        /// updates them when those values change.
        /// </summary>
        private double _upFlDistDo;
        private double _doFlDistUp;
        private double _leFlDistRi;
        /// <summary>
        /// Plate and profile outer sizes are stored independently, so a plate smaller than the
        /// profile is not rejected.
        /// </summary>
        private double _plateW;
        private double _plateH;
        private double _profileW;
        private double _profileH;
        /// <summary>
        /// Five short-named distances. Each is set and read only through the property of the same
        /// name.
        /// </summary>
        private double _uDist;
        private double _lDist;
        private double _rDist;
        private double _dDist;
        private double _wDist;
        /// <summary>
        /// Profile web and flange thickness values, going by their names. They can be read and
        /// written like the rest.
        /// </summary>
        private double _profileTw;
        private double _profileTf;
        /// <summary>
        /// Two cantilever values, going by their names. Their properties keep the capitalised names
        /// of the fields.
        /// </summary>
        private double _HorCanti;
        private double _VerCanti;



        public double upFlDist
        {
            get { return _upFlDist; }
            set { _upFlDist = value; }
        }
        public double leFlDist
        {
            get { return _leFlDist; }
            set { _leFlDist = value; }
        }
        public double riFlDist
        {
            get { return _riFlDist; }
            set { _riFlDist = value; }
        }
        public double doFlDist
        {
            get { return _doFlDist; }
            set { _doFlDist = value; }
        }
        public double upFlDistDo
        {
            get { return _upFlDistDo; }
            set { _upFlDistDo = value; }
        }
        public double doFlDistUp
        {
            get { return _doFlDistUp; }
            set { _doFlDistUp = value; }
        }
        public double leFlDistRi
        {
            get { return _leFlDistRi; }
            set { _leFlDistRi = value; }
        }
        public double plateW
        {
            get { return _plateW; }
            set { _plateW = value; }
        }
        public double plateH
        {
            get { return _plateH; }
            set { _plateH = value; }
        }
        public double profileW
        {
            get { return _profileW; }
            set { _profileW = value; }
        }
        public double profileH
        {
            get { return _profileH; }
            set { _profileH = value; }
        }
        public double uDist
        {
            get { return _uDist; }
            set { _uDist = value; }
        }
        public double lDist
        {
            get { return _lDist; }
            set { _lDist = value; }
        }
        public double rDist
        {
            get { return _rDist; }
            set { _rDist = value; }
        }
        public double dDist
        {
            get { return _dDist; }
            set { _dDist = value; }
        }
        public double wDist
        {
            get { return _wDist; }
            set { _wDist = value; }
        }
        public double profileTw
        {
            get { return _profileTw; }
            set { _profileTw = value; }
        }
        public double profileTf
        {
            get { return _profileTf; }
            set { _profileTf = value; }
        }
        public double HorCanti
        {
            get { return _HorCanti; }
            set { _HorCanti = value; }
        }
        public double VerCanti
        {
            get { return _VerCanti; }
            set { _VerCanti = value; }
        }

        /// <summary>
        /// Leaves every field at its default of 0.0, so a distance that was never set cannot be
        /// told apart from one set to zero.
        /// </summary>
        public DistForTension()
        {
        }
    }
}
