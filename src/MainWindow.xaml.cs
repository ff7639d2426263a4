/*
 * Animates ten randomly coloured balls bouncing inside BallCanvas. On load a DispatcherTimer
 * starts and the balls get random positions and per-axis velocities; each 25 ms tick moves every
 * ball, reversing and recolouring it at canvas edges. Buttons and a slider scale all velocities by
 * 1.5 or 0.5.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace WpfApp4
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    /// 

    public partial class MainWindow : Window
    {
        private const int BallCount = 10;
        private const int BallSize = 30;
        /// <summary>
        /// Entry i of balls, XVelocities and YVelocities describes the same ball.
        /// </summary>
        private Ellipse[] balls;
        private double[] XVelocities;
        private double[] YVelocities;
        private DispatcherTimer timer;
        Random random = new Random();
        public MainWindow()
        {
            InitializeComponent();
            // Setup waits for Loaded because start positions use BallCanvas.ActualWidth and
            // ActualHeight, which are zero before layout.
            this.Loaded += MainWindow_Loaded;
        }
        public void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Starting the timer before the balls exist works because ticks run on this same
            // dispatcher thread and cannot fire until this handler returns.
            StartMovement();
            InitializeBalls();
        }
        #region ініціалізація 10 кульок
        private void InitializeBalls()
        {
            balls = new Ellipse[BallCount];
            XVelocities = new double[BallCount];
            YVelocities = new double[BallCount];

            for (int i = 0; i < BallCount; i++)
            {
                Ellipse ball = new Ellipse
                {
                    Width = BallSize,
                    Height = BallSize,
                    Fill = new SolidColorBrush(Color.FromRgb((byte)random.Next(256), (byte)random.Next(256), (byte)random.Next(256)))

                };
                // Subtracting BallSize keeps the whole ball inside the canvas at start.
                Canvas.SetLeft(ball, random.Next((int)(BallCanvas.ActualWidth - BallSize)));
                Canvas.SetTop(ball, random.Next((int)(BallCanvas.ActualHeight - BallSize)));
                BallCanvas.Children.Add(ball);
                balls[i] = ball;
                // Next(-5, 6) yields -5 to 5 pixels per tick; zero leaves the ball still on that
                // axis, and scaling keeps it zero.
                XVelocities[i] = random.Next(-5, 6);
                YVelocities[i] = random.Next(-5, 6);

            }
        }
        #endregion

        private void StartMovement()
        {
            timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(0.025);
            timer.Tick += UpdateBallPosition;
            timer.Start();
        }
        private void ColorBall(Ellipse ball)
        {
            ball.Fill = new SolidColorBrush(Color.FromRgb((byte)random.Next(256), (byte)random.Next(256), (byte)random.Next(256)));
        }
        private void UpdateBallPosition(object sender, EventArgs e)
        {
            for (int i = 0; i < BallCount; i++)
            {
                double left = Canvas.GetLeft(balls[i]);
                double top = Canvas.GetTop(balls[i]);

                // The ball bounces once it reaches or passes an edge while moving toward it.
                if ((left <= 0 && XVelocities[i] < 0) || (left >= (BallCanvas.ActualWidth - BallSize) && XVelocities[i] > 0))
                {
                    // Flipping only while moving toward the edge stops a ball that overshot from
                    // flipping back every tick; a corner hit runs both branches and recolours
                    // twice.
                    XVelocities[i] = -XVelocities[i];
                    ColorBall(balls[i]);
                }

                if ((top <= 0 && YVelocities[i] < 0) || (top >= (BallCanvas.ActualHeight - BallSize) && YVelocities[i] > 0))
                {
                    YVelocities[i] = -YVelocities[i];
                    ColorBall(balls[i]);
                }

                // Positions are not clamped, so a ball may sit up to one step past an edge before
                // turning back.
                left += XVelocities[i];
                top += YVelocities[i];

                Canvas.SetLeft(balls[i], left);
                Canvas.SetTop(balls[i], top);
            }
        }
        /// <summary>
        /// Scaling compounds: velocity 4 becomes 6 after fast, then 3 after slow.
        /// </summary>
        private void fast()
        {
            for (int i = 0; i < BallCount; i++)
            {
                XVelocities[i] *= 1.5;
                YVelocities[i] *= 1.5;
            }

        }

        private void slow()
        {
            for (int i = 0; i < BallCount; i++)
            {
                XVelocities[i] *= 0.5;
                YVelocities[i] *= 0.5;
            }

        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            fast();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            slow();
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            double value = Slider.Value;
            // Only whole values act; 3 changes nothing, and each move within 4–6 speeds up again,
            // so 4 then 5 scales by 2.25.
            if (value == 0 || value == 1 || value == 2) 
            {
                slow();
            }
            if (value == 4 || value == 5 || value == 6)
            {
                fast();
            }          

        }

       
    }
}
