/*
 * Draws a dial for choosing a text rotation angle by dragging. StartPoint sits at the left margin,
 * halfway down, and each mouse move turns the pointer position into Degree and into EndPoint, a
 * point Radius away along the same angle. A left press captures the mouse and enables redraws
 * while moving, and release ends the capture. Create builds and Inits the control, Initialize then
 * reads Width and Height, and SetDegree places EndPoint from a given angle.
 */
using Hnc.Controls;
using System.Windows;

namespace Hcl.Widgets
{
    internal class TextRotationCtrl : HclOwnerDrawWidget
    {
        #region 속성

        public int Degree { get; private set; }
        public bool isDontCare = false;
        private Point StartPoint { get; set; }
        private Point EndPoint { get; set; }
        private Point CurrentPoint { get; set; }

        #endregion 속성

        #region 멤버

        //외부원 반지름
        private int Radius;

        //마우스 클릭여부
        private bool IsClicked = false;

        /// <summary>
        /// Left inset for StartPoint and the smallest X the pointer is allowed to take.
        /// </summary>
        private const int defaultMargin = 10;

        #endregion 멤버

        #region 생성자

        private TextRotationCtrl(Engine engine)
            : base(engine)
        {
            this.MouseMove += new System.Windows.Input.MouseEventHandler(OnMouseMove);
            this.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(OnMouseLeftDown);
            this.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(OnMouseLeftUp);
        }

        #endregion 생성자

        #region 이벤트

        private void OnMouseLeftDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //포인트 계산
            CurrentPoint = e.GetPosition(Impl as IInputElement);

            IsClicked = true;

            Impl.CaptureMouse();
            InvalidateVisual();

            return;
        }

        private void OnMouseLeftUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            IsClicked = false;

            Impl.ReleaseMouseCapture();
        }

        private void OnMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //현재위치
            CurrentPoint = e.GetPosition(Impl as IInputElement);

            // Clamping X to the margin keeps the vector from StartPoint pointing right or straight
            // up or down, so Atan2 stays within -π/2..π/2 and Degree within -90..90.
            if (CurrentPoint.X < defaultMargin)
            {
                CurrentPoint = new Point(defaultMargin, CurrentPoint.Y);
            }


            //중앙점을 기준으로 EndPoint의 각도 계산
            double radian = GetRadian(StartPoint, CurrentPoint);
            //라디안 각도를 degree로 변환
            Degree = (int)(radian * 180 / System.Math.PI * -1);

            // Example: StartPoint (10, 100) and pointer (60, 50) give vector (50, -50), radian
            // -π/4 and Degree 45, since screen Y grows downward. With Radius 85, EndPoint comes
            // out at about (70.1, 39.9).
            double newX = System.Math.Cos(radian) * Radius + StartPoint.X;
            double newY = System.Math.Sin(radian) * Radius + StartPoint.Y;

            EndPoint = new System.Windows.Point(newX, newY);

            // Degree and EndPoint change on every move, but a redraw is requested only while the
            // button is held.
            if (IsClicked == true)
            {
                InvalidateVisual();
            }
        }

        #endregion 이벤트

        #region 메서드

        /// <summary>
        /// 인스턴스를 생성합니다.
        /// </summary>
        /// <param name="engine">인스턴스를 생성할 이벤진</param>
        /// <returns>인스턴스</returns>
        public static TextRotationCtrl Create(Engine engine)
        {
            TextRotationCtrl ctrl = new TextRotationCtrl(engine);

            ctrl.Init();

            return ctrl;
        }

        public void Initialize()
        {
            //초기 각도계산
            StartPoint = new Point(defaultMargin, this.Height / 2);
            // EndPoint stays at the origin until a mouse move or SetDegree places it.
            EndPoint = new Point(0, 0);

            //닷이 원 안에 그려질 수 있도록 Radius보다 작게 설정
            Radius = (int)this.Width - 15;
        }

        // control parser에서 0도 이외의 각도를 설정할 때 호출되는 함수
        public void SetDegree(int degree)
        {
            this.Degree = degree;
            // Reverses the conversion in OnMouseMove: 45 becomes -π/4 radians, which gives the
            // same EndPoint a drag to 45 would.
            double thta = (Degree * -1) / (180 / System.Math.PI);

            //radian 계산
            double newX = System.Math.Cos(thta) * Radius + StartPoint.X;
            double newY = System.Math.Sin(thta) * Radius + StartPoint.Y;

            EndPoint = new System.Windows.Point(newX, newY);

            InvalidateVisual();
        }

        /// <summary>
        /// 라디안을 구하는 메서드
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        private double GetRadian(Point startPoint, Point endPoint)
        {
            return GetRadian(endPoint - startPoint);
        }


        /// <summary>
        /// 컴포넌트의 각을 라디안으로 반환
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        private double GetRadian(System.Windows.Vector vector)
        {
            // Atan2 takes Y first and returns radians from -π to π.
            return System.Math.Atan2(vector.Y, vector.X);
        }

        #endregion 메서드
    }
}
