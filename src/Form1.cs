/*
 * Runs a one-screen WinForms shooter. The player's ship, moved with the arrow keys and fired with
 * Space, faces an alien ship and its falling weapons for three minutes, picks up shield, rocket
 * and energy drops, and then meets a boss that needs 100 hits. The form's fields are read and
 * written from the UI thread, from System.Timers.Timer callbacks on pool threads and from Task.Run
 * loops; those loops reach the controls through Invoke. PauseGame is the hub: resuming restarts
 * the timers and the drop loops, and each loop exits on pause, game over or end game. ResetGame
 * prepares a round and counts down, StopWatch drives the timeline, and GameOver stops it all.
 */
using NAudio.Wave;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DarkConquest.Properties;

namespace DarkConquest
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// FileVersion of the assembly file that is running; LayoutMethod shows it on the About
        /// screen.
        /// </summary>
        private static readonly string Version = FileVersionInfo
            .GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;

        /// <summary>
        /// Named mutex created already owned. In a second process the name exists and is held, so
        /// the constructor's zero-timeout wait fails and that instance closes.
        /// </summary>
        private static readonly Mutex Singleton =
            new Mutex(true, ProgramName);

        /// <summary>
        /// Sound switch shared by every effect and by the music; the S key flips it.
        /// </summary>
        private static bool _sound = true;
        /// <summary>
        /// Output device for the theme music. StopThemeMusic disposes it and sets it to null, and
        /// ThemeMusic builds a new one when it finds null.
        /// </summary>
        private static WaveOut _waveOutDevice = new WaveOut();
        /// <summary>
        /// Reader for the current theme track; ThemeMusic disposes it before it opens the next
        /// track.
        /// </summary>
        private static WaveFileReader _audioFileReader;
        /// <summary>
        /// One shared generator for drop columns, star positions and the alien's side after a kill.
        /// </summary>
        private static readonly Random _rnd = new Random();

        /// <summary>
        /// Shown on the About screen as the contact line; website_Click opens WebsiteAddress.
        /// </summary>
        private const string Email = "pilot@game.example";
        private const string ProgramName = "Dark Conquest - Easy Mode";
        private const string WebsiteAddress = "https://www.game.example";
        private const string ImageFolder = "../Media/";
        /// <summary>
        /// A relative path, so File.Exists in FontLoader resolves it against the process's current
        /// directory.
        /// </summary>
        private const string FontFile = "../Media/Font.ttf";

        /// <summary>
        /// When the ship's Top is above this value and no shield is held, CheckDangerZone shows the
        /// warning label.
        /// </summary>
        private const int DangerZoneTop = 400;
        /// <summary>
        /// The width of the ship, the alien ship, the boss and the shield drop.
        /// </summary>
        private const int SpriteWidth = 100;
        /// <summary>
        /// The three drops start at different heights far above the screen, so each one takes a
        /// while to come into view after a reset. For example, the shield drop falls 3 px per pass
        /// and needs about 1,366 passes to reach Top 0.
        /// </summary>
        private const int ShieldDropStart = -4096;
        private const int RocketDropStart = -2048;
        private const int EnergyDropStart = -1024;
        /// <summary>
        /// Parking height for sprites that must stay out of view, such as the boss, its weapon and
        /// the planet. Rockets stop climbing at Top 0, so nothing parked here can be hit.
        /// </summary>
        private const int HiddenTop = -512;
        /// <summary>
        /// Seconds a picked-up shield lasts when _shieldRemaining holds no leftover time.
        /// </summary>
        private const int ShieldDuration = 15;
        /// <summary>
        /// The pixels a rocket climbs and a boss weapon falls per pass.
        /// </summary>
        private const int StepSize = 25;
        private const bool DebugMode = false;
        private const bool TestMode = false;

        /// <summary>
        /// Set at 1:00 by StopWatch; it makes the alien weapons fall faster.
        /// </summary>
        private bool _hellMode;
        /// <summary>
        /// Copy of the boss image that flies off screen at the end of each countdown in ResetGame.
        /// </summary>
        private PictureBox _bossIntro;
        private PictureBox _spaceship;
        /// <summary>
        /// Rockets fired this round. _weaponFiredTotalAmount is the ceiling, and FireRocket refuses
        /// to fire once the two are equal.
        /// </summary>
        private int _weaponFired;
        private int _kills;
        /// <summary>
        /// Set while AlienHit runs, so LaunchRocket skips the alien check during that time.
        /// </summary>
        private bool _isAlienHit;
        private int _points;
        /// <summary>
        /// Energy units lost, from 0 to 5. Each alien or boss weapon hit adds one, the energy drop
        /// takes one away, and a value above 4 ends the game.
        /// </summary>
        private int _energyLost;
        /// <summary>
        /// Movement flags set by the arrow keys and all cleared on any key release; UpdatePosition
        /// reads them.
        /// </summary>
        private bool _goUp, _goDown, _goLeft, _goRight;
        /// <summary>
        /// Fires every second on a pool thread and runs StopWatch, which drives the timed events.
        /// </summary>
        private System.Timers.Timer _gameTimer;
        private bool _gameOver;
        /// <summary>
        /// True from LayoutMethod until ResetBoard. It keeps the Paused label hidden for the first
        /// pause and picks HideAbout's branch.
        /// </summary>
        private bool _isStartScreen;
        /// <summary>
        /// Set only while GameOver runs; Form1_KeyDown ignores every key during that time.
        /// </summary>
        private bool _isEndingGame;
        private bool _paused;
        private bool _aboutVisible;
        /// <summary>
        /// Set by ResetBoard and cleared at the end of ResetGame's countdown. PauseGame, Escape and
        /// ShowAbout do nothing while it is set.
        /// </summary>
        private bool _isCountingDown;
        /// <summary>
        /// True from GameIsFinished until GameOver. This is the boss phase, in which the alien, the
        /// drops and pausing all stop.
        /// </summary>
        private bool _endGame;
        /// <summary>
        /// Set by BossHit on the hundredth hit. The next MoveBossWeapon tick then calls GameOver,
        /// and FireRocket stops firing.
        /// </summary>
        private bool _isWinner;
        /// <summary>
        /// Each alien weapon is a fresh PictureBox. MoveAlienWeapons disposes and recreates it
        /// whenever it leaves the screen or hits something.
        /// </summary>
        private PictureBox _alienWeapon1;
        private PictureBox _alienWeapon2;
        private PictureBox _alienShip;
        private PictureBox _bossWeapon;
        private PictureBox _bossWeaponHit;
        /// <summary>
        /// All three raise Elapsed on pool threads: _alienTimer moves the alien, _dangerZoneTimer
        /// updates the warning, and _musicTimer restarts finished music.
        /// </summary>
        private System.Timers.Timer _alienTimer, _dangerZoneTimer, _musicTimer;
        private PictureBox _rocketDrop;
        /// <summary>
        /// Hits on the current alien ship. AlienHit destroys the ship on the second hit and resets
        /// this count to 0.
        /// </summary>
        private int _alienHits;
        /// <summary>
        /// Hits on the boss, shown as a percentage; the hundredth hit wins.
        /// </summary>
        private int _bossDamage;
        private PictureBox _boss;
        private PictureBox _energyDrop;
        private PictureBox _planet;
        /// <summary>
        /// Pixels per pass for the current rocket drop. A new value from 0 to 9 is picked each time
        /// the drop returns to RocketDropStart.
        /// </summary>
        private int _rocketDropSpeed;
        /// <summary>
        /// True while the shield is held. Alien weapons then strike _forceFieldPicture instead of
        /// the ship, the danger warning stays hidden and MoveShieldDrop returns at once.
        /// </summary>
        private bool _forceField;
        private PictureBox _shieldDrop;
        private PictureBox _forceFieldPicture;
        /// <summary>
        /// Seconds left on a shield that a pause cut short, so ShieldCountdown can resume from
        /// there; 0 means there is none.
        /// </summary>
        private int _shieldRemaining;
        /// <summary>
        /// Raised by every pause. Each loop copies it at the start and exits when it changes, so a
        /// loop that sleeps across a quick pause and resume does not keep running beside the new
        /// one.
        /// </summary>
        private int _pauseCount;
        /// <summary>
        /// Which of the two theme tracks ThemeMusic opens; the A key flips it.
        /// </summary>
        private bool _theme1 = true;

        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread. While an arrow key is held it
        /// keeps calling MoveTimer, and Form1_KeyUp disables it.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer {Interval = 1};
        private readonly PrivateFontCollection _fonts = new PrivateFontCollection();
        /// <summary>
        /// Rockets the round allows. ResetBoard sets it to 100 and AddExtraRockets raises it.
        /// </summary>
        private int _weaponFiredTotalAmount = 100;
        /// <summary>
        /// Measures play time. It stops on pause and game over, and StopWatch reads it for the
        /// timeline.
        /// </summary>
        private readonly Stopwatch _watch = new Stopwatch();
        /// <summary>
        /// Cleared by the first GameOver, so the mission objective appears only in the first round.
        /// </summary>
        private bool _firstRun = true;
        /// <summary>
        /// Direction of the alien's next horizontal step.
        /// </summary>
        private bool _alienMovesRight = true;
        /// <summary>
        /// False during the 100 ms FireCooldown, which drops any presses made within it.
        /// </summary>
        private bool _canFire = true;

        // Start game
        public Form1()
        {
            // With a zero timeout the check fails at once when another instance holds the mutex.
            if (!Singleton.WaitOne(TimeSpan.Zero, true))
            {
                CloseApplication();
                return;
            }

            InitializeComponent();
            FontLoader();
            // FontLoader disposes the form when the player declines to go on without the font, so
            // setup stops here.
            if (IsDisposed)
                return;

            // Order matters here. LayoutMethod creates the sprites and timers that ThemeMusic,
            // TimerEvent and ResetGame use. It also leaves the game paused on the start screen, so
            // ResetGame's countdown can end by resuming it.
            LayoutMethod();
            StartStars();
            ThemeMusic();
            _timer.Tick += TimerEvent;
            // Not awaited, so the countdown carries on through the UI message loop after the
            // constructor returns.
            ResetGame();
        }

        // Start method
        private void LayoutMethod()
        {
            // Form attributes
            Width = 1920;
            // These set the outer size of the form, and every centring below, such as Width / 2 -
            // label.Width / 2, uses it. With Width 1920, a 400 px label gets Left 760.
            Height = 1200;
            Cursor.Hide();
            // Getting a Graphics reads Handle, which creates the window handle. The Invoke calls
            // that run before the form is shown, in ResetShieldDrop and ResetGame, need that
            // handle.
            CreateGraphics();

            // Welcome message
            welcome.Text = ProgramName;
            welcome.Height = 100;
            welcome.Top = 50;
            // Centring depends on AutoSize having already updated the width after the Text change.
            welcome.Left = Width / 2 - welcome.Width / 2;
            welcome.Visible = true;

            // About screen
            aboutHeader.Text = ProgramName;
            aboutHeader.Left = Width / 2 - aboutHeader.Width / 2;
            aboutHeader.Top = Height / 2 - 500;

            aboutText.Text = "Version " + Version;
            aboutText.Left = Width / 2 - aboutText.Width / 2;
            aboutText.Top = Height / 2 - 410;

            aboutCoder.Text = Email;
            aboutCoder.Left = Width / 2 - aboutCoder.Width / 2;
            aboutCoder.Top = Height / 2 - 320;

            website.Text = WebsiteAddress;
            website.Left = Width / 2 - website.Width / 2;
            website.Top = Height / 2 - 220;

            // Game message
            playerMessage.Left = Width / 2 - playerMessage.Width / 2;
            playerMessage.Top = Height / 2 - playerMessage.Height / 2;

            // Sound status
            pictureSoundOff.Left = 20;
            pictureSoundOff.Top = 20;

            // Pause message
            pauseGame.Left = Width / 2 - pauseGame.Width / 2;
            pauseGame.Top = Height / 2 - pauseGame.Height / 2;

            // Game stats
            ControlLine.Width = Width - 130;
            ControlLine.Height = 1;
            ControlLine.Left = 53;
            // The status labels sit 120 px above the bottom edge, in columns at fixed Left values.
            ControlLine.Top = Height - 140;
            ControlLine.BringToFront();
            timeElapsed.Left = 53;
            timeElapsed.Top = Height - 120;
            timeElapsed.Text = "Chrono:";
            timeElapsedCounter.Left = 200;
            timeElapsedCounter.Top = Height - 120;
            timeElapsed.BringToFront();
            timeElapsedCounter.BringToFront();
            statusKills.Left = 380;
            statusKills.Top = Height - 120;
            statusKillsCounter.Left = 490;
            statusKillsCounter.Top = Height - 120;
            statusWeaponFired.Left = 610;
            statusWeaponFired.Top = Height - 120;
            statusWeaponFiredCounter.Left = 720;
            statusWeaponFiredCounter.Top = Height - 120;
            statusWeaponFiredCounter.Text = "0 / " + _weaponFiredTotalAmount;
            gamePoints.Left = 930;
            gamePoints.Top = Height - 120;
            gamePointsCounter.Left = 1070;
            gamePointsCounter.Top = Height - 120;
            forceField.Left = 1200;
            forceField.Top = Height - 120;
            forceFieldStatus.Left = 1340;
            forceFieldStatus.Top = Height - 120;
            EnergyStatus.Left = 1500;
            EnergyStatus.Top = Height - 120;
            lifeStatusIndicator.Left = 1640;
            lifeStatusIndicator.Top = Height - 143;
            ResetLifeStatus();

            playerMessage.Visible = false;

            // Boss shown at the start countdown
            _bossIntro = new PictureBox();
            // The designer PictureBoxes stay hidden and serve only as image sources for the
            // sprites built here.
            _bossIntro.Image = pictureBoss.Image;
            _bossIntro.Width = SpriteWidth;
            _bossIntro.Height = 74;
            // Starts near the centre; ResetGame later flies it up and to the right, off screen.
            _bossIntro.Left = Width / 2 - 55;
            _bossIntro.Top = 400;
            Controls.Add(_bossIntro);
            _bossIntro.BringToFront();

            _planet = new PictureBox();
            _planet.Image = picturePlanet.Image;
            _planet.Width = 199;
            _planet.Height = 191;
            _planet.Left = 100;
            // The planet starts parked at HiddenTop; MovePlanet lowers it one pixel per pass
            // during play.
            _planet.Top = HiddenTop;
            Controls.Add(_planet);
            _planet.BringToFront();

            // Player spaceship
            _spaceship = new PictureBox();
            _spaceship.Image = pictureSpaceship.Image;
            _spaceship.Width = SpriteWidth;
            _spaceship.Height = 83;
            // Top Height - 230 is also the lowest row that UpdatePosition allows.
            _spaceship.Left = Width / 2 - pictureSpaceship.Image.Width / 2;
            _spaceship.Top = Height - 230;
            // FlashScreen reads this name to keep the ship visible.
            _spaceship.Name = "spaceship";
            Controls.Add(_spaceship);
            _spaceship.BringToFront();

            _forceFieldPicture = new PictureBox();
            _forceFieldPicture.Image = pictureShieldBlue.Image;
            _forceFieldPicture.Width = 190;
            _forceFieldPicture.Height = 190;
            // The shield picture starts off screen and hidden; while _forceField is set,
            // ShieldMove places it around the ship.
            _forceFieldPicture.Left = -200;
            _forceFieldPicture.Top = -200;
            _forceFieldPicture.Visible = false;
            Controls.Add(_forceFieldPicture);
            _forceFieldPicture.BringToFront();

            _bossWeaponHit = new PictureBox();
            _bossWeaponHit.Image = pictureBossWeaponHit.Image;
            _bossWeaponHit.Width = 50;
            _bossWeaponHit.Height = 38;
            _bossWeaponHit.Left = _spaceship.Left + _spaceship.Width / 2;
            _bossWeaponHit.Top = HiddenTop;
            Controls.Add(_bossWeaponHit);
            _bossWeaponHit.BringToFront();

            _gameTimer = new System.Timers.Timer();
            _gameTimer.Interval = 1000;
            // Enabled here, then stopped by the PauseGame at the end of this method, and started
            // again by StartTimers.
            _gameTimer.Enabled = true;
            // Subscribed here; StartTimers removes and re-adds the handler, which keeps exactly
            // one subscription.
            _gameTimer.Elapsed += GameTimerElapsed;

            _alienShip = new PictureBox();
            _alienShip.Image = pictureAlienShip.Image;
            // The alien ship starts above the screen; MoveAlienShip brings it down to Top 120.
            _alienShip.Top = -300;
            _alienShip.Left = Width / 2 - pictureAlienShip.Image.Width / 2;
            _alienShip.Width = SpriteWidth;
            _alienShip.Height = 107;
            _alienShip.Visible = true;
            Controls.Add(_alienShip);
            _alienShip.BringToFront();

            _alienTimer = new System.Timers.Timer();
            // StartTimers replaces this with 50 ms, and hits and hell mode shorten it.
            _alienTimer.Interval = 10;
            _alienTimer.Enabled = false;
            // Runs on a pool thread; MoveAlienShip sends its control writes through Invoke.
            _alienTimer.Elapsed += delegate
            {
                MoveAlienShip();
            };

            _rocketDrop = new PictureBox();
            _rocketDrop.Image = pictureWeapon.Image;
            _rocketDrop.Top = RocketDropStart;
            // Next(300, Width - 200) gives a Left from 300 up to Width - 201, and every drop uses
            // this column rule.
            _rocketDrop.Left = _rnd.Next(300, Width - 200);
            _rocketDrop.Width = 71;
            _rocketDrop.Height = 100;
            _rocketDrop.Visible = true;
            Controls.Add(_rocketDrop);
            _rocketDrop.BringToFront();

            _shieldDrop = new PictureBox();
            _shieldDrop.Image = pictureShield.Image;
            _shieldDrop.Width = SpriteWidth;
            _shieldDrop.Height = 80;
            // ResetShieldDrop, called from ResetBoard, replaces this column with the usual
            // Next(300, Width - 200) before play starts.
            _shieldDrop.Left = Width / 2 - _rnd.Next(200, Width - 200);
            _shieldDrop.Top = ShieldDropStart;
            Controls.Add(_shieldDrop);
            _shieldDrop.BringToFront();

            _energyDrop = new PictureBox();
            _energyDrop.Image = pictureExtraEnergy.Image;
            _energyDrop.Width = 56;
            _energyDrop.Height = 58;
            // Left is chosen later by MoveEnergyDrop, each time the drop sits at EnergyDropStart.
            _energyDrop.Top = EnergyDropStart;
            _energyDrop.Visible = true;
            Controls.Add(_energyDrop);
            _energyDrop.BringToFront();

            _boss = new PictureBox();
            // FlashScreen reads this name to keep the boss visible.
            _boss.Name = "boss";
            _boss.Image = pictureBoss.Image;
            _boss.Width = SpriteWidth;
            _boss.Height = 74;
            _boss.Left = _spaceship.Left;
            _boss.Top = HiddenTop;
            _boss.Visible = true;
            Controls.Add(_boss);
            _boss.BringToFront();

            _bossWeapon = new PictureBox();
            _bossWeapon.Image = pictureBossWeapon.Image;
            _bossWeapon.Width = 50;
            _bossWeapon.Height = 38;
            _bossWeapon.Left = _boss.Left + _boss.Width / 2;
            _bossWeapon.Top = HiddenTop;
            Controls.Add(_bossWeapon);
            _bossWeapon.BringToFront();

            _dangerZoneTimer = new System.Timers.Timer();
            // Checks every 10 ms on a pool thread for the whole run. CheckDangerZone uses
            // BeginInvoke, so this thread never waits on the UI.
            _dangerZoneTimer.Interval = 10;
            _dangerZoneTimer.Enabled = true;
            _dangerZoneTimer.Elapsed += delegate
            {
                CheckDangerZone();
            };

            _musicTimer = new System.Timers.Timer();
            // Once a second it checks the music on the UI thread and starts a finished track
            // again.
            _musicTimer.Interval = 1000;
            _musicTimer.Enabled = true;
            _musicTimer.Elapsed += delegate
            {
                Invoke(new MethodInvoker(TryPlayMusic));
            };

            // Both weapons spawn just below the alien ship, which is still above the screen at
            // this point.
            CreateAlienWeapon1();
            CreateAlienWeapon2();
            // alienWeaponTimer is a Windows Forms timer, so MoveAlienWeapons runs on the UI thread
            // and can touch the weapons directly.
            alienWeaponTimer.Interval = 10;
            alienWeaponTimer.Enabled = true;
            alienWeaponTimer.Start();
            // Set before pausing, so PauseGame keeps the Paused label hidden on the start screen.
            _isStartScreen = true;
            // _paused is false here, so this call pauses and stops the timers. The countdown's
            // final PauseGame later resumes the game.
            PauseGame();
        }

        /// <summary>
        /// Applies the first family from the font file to the labels, at 22 points, or at 72 and 75
        /// for the large headers. When the file is missing, the player can go on with the designer
        /// fonts or quit, and quitting disposes the form.
        /// </summary>
        private void FontLoader()
        {
            if (File.Exists(FontFile))
            {
                // Families[0] is the first family that the loaded file holds.
                _fonts.AddFontFile(FontFile);
                aboutCoder.Font = new Font(_fonts.Families[0], 22);
                aboutHeader.Font = new Font(_fonts.Families[0], 22);
                aboutText.Font = new Font(_fonts.Families[0], 22);
                bossLifeStatus.Font = new Font(_fonts.Families[0], 22);
                EnergyStatus.Font = new Font(_fonts.Families[0], 22);
                forceField.Font = new Font(_fonts.Families[0], 22);
                forceFieldStatus.Font = new Font(_fonts.Families[0], 22);
                gameOverHeader.Font = new Font(_fonts.Families[0], 72);
                gamePoints.Font = new Font(_fonts.Families[0], 22);
                gamePointsCounter.Font = new Font(_fonts.Families[0], 22);
                newGameHeader.Font = new Font(_fonts.Families[0], 22);
                pauseGame.Font = new Font(_fonts.Families[0], 22);
                playerMessage.Font = new Font(_fonts.Families[0], 22);
                shieldDescription.Font = new Font(_fonts.Families[0], 22);
                startGameTimer.Font = new Font(_fonts.Families[0], 72);
                statusDangerousZone.Font = new Font(_fonts.Families[0], 22);
                statusInformation.Font = new Font(_fonts.Families[0], 22);
                statusKills.Font = new Font(_fonts.Families[0], 22);
                statusKillsCounter.Font = new Font(_fonts.Families[0], 22);
                statusWeaponFired.Font = new Font(_fonts.Families[0], 22);
                statusWeaponFiredCounter.Font = new Font(_fonts.Families[0], 22);
                timeElapsed.Font = new Font(_fonts.Families[0], 22);
                timeElapsedCounter.Font = new Font(_fonts.Families[0], 22);
                website.Font = new Font(_fonts.Families[0], 22);
                welcome.Font = new Font(_fonts.Families[0], 75);
                return;
            }

            if (MessageBox.Show("Font file not found, using system default.\n\nContinue loading Dark Conquest?",
                    "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information) ==
                DialogResult.No)
            {
                CloseApplication();
            }
        }

        private void TimerEvent(object sender, EventArgs e)
        {
            MoveTimer();
        }

        /// <summary>
        /// Called by each arrow KeyDown and by each _timer tick. Starting the timer keeps the ship
        /// moving between key repeats until Form1_KeyUp disables it. Once the game is over the
        /// timer stops and the ship stays put.
        /// </summary>
        private void MoveTimer()
        {
            _timer.Start();
            if (_gameOver)
            {
                _timer.Stop();
                return;
            }

            UpdatePosition();
        }

        /// <summary>
        /// Each held direction moves the ship 20 px per call while it is inside its bounds. The
        /// bounds are Top above 300 up to Height - 230, and Left from the ship width minus 30 up to
        /// Width - 190. The test comes before the move, so the ship can pass a bound by up to 19
        /// px: from Top 301, moving up gives 281, and the next call stops there.
        /// </summary>
        private void UpdatePosition()
        {
            if (_goUp && _spaceship.Top > 300)
                MoveVertical(-1);
            if (_goDown && _spaceship.Top < Height - 230)
                MoveVertical(1);
            if (_goLeft && _spaceship.Left >= _spaceship.Width - 30)
                MoveHorizontal(-1);
            if (_goRight && _spaceship.Left < Width - 190)
                MoveHorizontal(1);
        }

        /// <summary>
        /// Moves one pixel at a time, so a held shield follows the ship at every step.
        /// </summary>
        private void MoveVertical(int direction)
        {
            for (var i = 0; i < 20; i++)
            {
                _spaceship.Top = _spaceship.Top + direction;
                if (_forceField)
                    ShieldMove();
            }
        }

        /// <summary>
        /// The same stepping as MoveVertical, applied to Left.
        /// </summary>
        private void MoveHorizontal(int direction)
        {
            for (var i = 0; i < 20; i++)
            {
                _spaceship.Left = _spaceship.Left + direction;
                if (_forceField)
                    ShieldMove();
            }
        }

        /// <summary>
        /// Opens the selected theme from the resources and plays it. It is called at start-up, by
        /// TryPlayMusic when a track stops, and by the A key after StopThemeMusic. With sound off
        /// it does nothing, and S later resumes the paused device.
        /// </summary>
        private void ThemeMusic()
        {
            if (!_sound)
                return;

            // The device has stopped or been replaced, so the last track's reader is done with.
            _audioFileReader?.Dispose();

            if (_theme1)
            {
                // StopThemeMusic leaves the device null, so a new one is built here.
                if (_waveOutDevice == null)
                {
                    _waveOutDevice = new WaveOut();
                }

                _audioFileReader = new WaveFileReader(Resources.Theme1);

                // Init binds the reader to the device, and Play then starts it.
                _waveOutDevice.Init(_audioFileReader);
            }
            else
            {
                if (_waveOutDevice == null)
                {
                    _waveOutDevice = new WaveOut();
                }

                _audioFileReader = new WaveFileReader(Resources.Theme2);

                _waveOutDevice.Init(_audioFileReader);
            }

            _waveOutDevice.Play();
        }

        /// <summary>
        /// Stops and disposes the device and sets the field to null. Only the A key calls this, and
        /// ThemeMusic runs right after it on the same thread.
        /// </summary>
        private static void StopThemeMusic()
        {
            if (_waveOutDevice == null)
            {
                return;
            }

            _waveOutDevice.Stop();
            _waveOutDevice.Dispose();
            _waveOutDevice = null;
        }

        /// <summary>
        /// Pauses only a device that is playing, so S on a stopped or missing device does nothing.
        /// </summary>
        private static void PauseThemeMusic()
        {
            if (_waveOutDevice != null && _waveOutDevice.PlaybackState == PlaybackState.Playing)
            {
                _waveOutDevice.Pause();
            }
        }

        /// <summary>
        /// Called every second by _musicTimer, on the UI thread as the A key that replaces the
        /// device is. A track that has stopped is started again, which makes the music loop.
        /// </summary>
        private void TryPlayMusic()
        {
            if (_waveOutDevice.PlaybackState == PlaybackState.Stopped)
            {
                ThemeMusic();
            }
        }

        /// <summary>
        /// Resumes only a device that S has paused.
        /// </summary>
        private static void ResumeThemeMusic()
        {
            if (_waveOutDevice != null && _waveOutDevice.PlaybackState == PlaybackState.Paused)
            {
                _waveOutDevice.Play();
            }
        }

        /// <summary>
        /// Runs on a pool thread once a second.
        /// </summary>
        private void GameTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            StopWatch();
        }

        /// <summary>
        /// Drives the timed events from the stopwatch: the mission text at 0:01 in the first round,
        /// rewards at 0:30, 1:00 and 2:00 that depend on kills, and the boss at 3:00. Each check
        /// compares minutes and seconds, so it fires on the tick that falls within that second.
        /// This runs on a pool thread, so it updates the label through Invoke and lets
        /// AddExtraRockets block it.
        /// </summary>
        private void StopWatch()
        {
            // Stops its own timer once GameOver has set _gameOver.
            if (_gameOver)
            {
                _gameTimer.Enabled = false;
                _gameTimer.Stop();
                return;
            }

            // mm\:ss formats the elapsed time; for example, 95 seconds shows as 01:35.
            Invoke(new MethodInvoker(() => timeElapsedCounter.Text = _watch.Elapsed.ToString("mm\\:ss")));

            var currentTimeSpan = _watch.Elapsed;
            if (currentTimeSpan.Minutes == 0 && currentTimeSpan.Seconds == 1 && _firstRun)
                PlayerNotification("Mission objective: Destroy everything");

            currentTimeSpan = _watch.Elapsed;
            if (currentTimeSpan.Minutes == 0 && currentTimeSpan.Seconds == 30)
            {
                // More than 4 kills, so at least 5, earns 10 rockets and 5 points. AddExtraRockets
                // blocks this thread for three seconds before the message appears.
                if (_kills > 4)
                {
                    AddExtraRockets(10);
                    AddPoints(5);
                    PlayerNotification(_kills + " kills\n\nKeep up the good work");
                }
                else
                {
                    PlayerNotification("We need more kills");
                }
            }

            currentTimeSpan = _watch.Elapsed;
            if (currentTimeSpan.Minutes == 1 && currentTimeSpan.Seconds == 0)
            {
                if (_kills > 9)
                {
                    AddExtraRockets(20);
                    AddPoints(10);
                }

                // Hell mode starts at 1:00 whatever the kill count, and the alien's interval drops
                // to 10 ms.
                PlayerNotification("Welcome to Hell");
                _hellMode = true;
                _alienTimer.Interval = 10;
            }

            currentTimeSpan = _watch.Elapsed;
            if (currentTimeSpan.Minutes == 2 && currentTimeSpan.Seconds == 0)
            {
                if (_kills > 19)
                {
                    AddExtraRockets(30);
                    AddPoints(20);
                }

                PlayerNotification("You're a true soldier, good job");
            }

            currentTimeSpan = _watch.Elapsed;
            // Everything after this point runs only at 3:00.
            if (currentTimeSpan.Minutes != 3 || currentTimeSpan.Seconds != 0)
            {
                return;
            }

            if (_kills > 29)
            {
                AddPoints(30);
            }

            // Runs on its own pool thread, because GameIsFinished blocks for the whole boss phase.
            Task.Run(GameIsFinished);
        }

        /// <summary>
        /// Runs on each bossWeaponTimer tick on the UI thread, so its Invoke calls run inline.
        /// Outside the end game it does nothing. Once BossHit has set _isWinner it ends the game;
        /// otherwise it drops the weapon StepSize px per tick from under the boss.
        /// </summary>
        private void MoveBossWeapon()
        {
            if (!_endGame)
            {
                return;
            }

            if (_isWinner)
            {
                GameOver();
                return;
            }

            // Once past the bottom, the weapon restarts under the boss's current position.
            if (_bossWeapon.Top >= Height)
            {
                _bossWeapon.Top = _boss.Top + _boss.Height;
                _bossWeapon.Left = _boss.Left + _bossWeapon.Width / 2;
            }

            Invoke(new MethodInvoker(() => _bossWeapon.Top = _bossWeapon.Top + StepSize));

            // A hit on the ship, or all rockets used, costs one energy unit and resets the weapon.
            // With no rockets left every tick counts as a hit, so a full bar of five lasts five
            // ticks.
            if (_spaceship.Bounds.IntersectsWith(_bossWeapon.Bounds) || _weaponFired == _weaponFiredTotalAmount)
            {
                _bossWeapon.Top = _boss.Top + _boss.Height;
                _bossWeapon.Left = _boss.Left + _boss.Width / 2;

                if (_sound)
                {
                    SoundExplosion();
                }

                _energyLost++;

                _bossWeapon.Top = _boss.Top + _boss.Height;
                _bossWeapon.Left = _boss.Left + _bossWeapon.Width / 2;
                UpdateLifeStatus();

                // The fifth lost unit, _energyLost 5, ends the game.
                if (_energyLost > 4)
                {
                    GameOver();
                    return;
                }
            }

            // Contact with the boss ends the game outright.
            if (_spaceship.Bounds.IntersectsWith(_boss.Bounds))
            {
                UpdateLifeStatus();
                GameOver();
            }
        }

        /// <summary>
        /// Runs on a pool thread from StopWatch at 3:00. The boss comes down from HiddenTop with its
        /// weapon under it, and StartEndGame then blocks this thread until the game is over or won.
        /// </summary>
        private void GameIsFinished()
        {
            // Set first, so the drop loops, the alien and pausing stop before the flash.
            _endGame = true;
            // FlashScreen hides every PictureBox except the stars, ship and boss, so the boss
            // weapon is made visible again below.
            FlashScreen();

            Invoke(new MethodInvoker(() =>
            {
                _boss.Top = 100;
                bossLifeStatus.Visible = true;
                bossLifeStatus.BringToFront();
                _bossWeapon.Top = _boss.Top + _boss.Height;
                _bossWeapon.Left = _boss.Left + _bossWeapon.Width / 2;
                _bossWeapon.Visible = true;
                // From here on, MoveBossWeapon runs on each tick.
                bossWeaponTimer.Enabled = true;
            }));

            StartEndGame();
        }

        /// <summary>
        /// Tops the rockets left up to 100, the hundred hits that win. AddExtraRockets blocks
        /// for three seconds, so this runs on a pool thread.
        /// </summary>
        private void MaximizeAmmunition()
        {
            // For example, 130 allowed and 80 fired leaves 50, so 50 more are added. With 100 or
            // more left, nothing is added.
            var missing = 100 - (_weaponFiredTotalAmount - _weaponFired);
            if (missing > 0)
            {
                AddExtraRockets(missing);
            }
        }

        /// <summary>
        /// Runs on the GameIsFinished pool thread. It refills energy and starts the ammunition
        /// top-up on another thread. It then moves the boss 2 px per axis toward the ship on each
        /// pass, until the game ends, the player wins or a pause is set.
        /// </summary>
        private void StartEndGame()
        {
            // Uses a separate thread, because AddExtraRockets sleeps for three seconds.
            Task.Run(MaximizeAmmunition);

            if (_energyLost > 0)
            {
                if (_sound)
                {
                    SoundBonus();
                }

                // Energy is refilled in full for the boss phase.
                _energyLost = 0;
                UpdateLifeStatus();
                PlayerNotification("Energy Maximized");
            }

            // Not awaited, so it replaces the text of the previous message at once.
            PlayerNotification("End Game\n\nMaximizing your ammunition");

            // The boss follows the player
            while (true)
            {
                // _isWinner ends the chase, and the next MoveBossWeapon tick calls GameOver.
                if (_paused || _gameOver || _isWinner)
                {
                    return;
                }

                if (_spaceship.Top > _boss.Top)
                    Invoke(new MethodInvoker(() => _boss.Top = _boss.Top + 2));

                if (_spaceship.Top < _boss.Top)
                    Invoke(new MethodInvoker(() => _boss.Top = _boss.Top - 2));

                if (_spaceship.Left > _boss.Left)
                    Invoke(new MethodInvoker(() => _boss.Left = _boss.Left + 2));

                if (_spaceship.Left < _boss.Left)
                    Invoke(new MethodInvoker(() => _boss.Left = _boss.Left - 2));

                // When the boss touches the ship the game ends, and GameOver is sent to the UI
                // thread.
                if (_spaceship.Bounds.IntersectsWith(_boss.Bounds))
                {
                    Invoke(new MethodInvoker(GameOver));
                    return;
                }

                // Sleep(1) paces the chase; the actual pause is at least a millisecond.
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// A pool-thread loop that drops the shield 3 px per pass, about every 20 ms. Picking it up
        /// turns the shield on, adds 2 points and runs ShieldCountdown on this same thread. The
        /// loop therefore waits for the shield to end before it moves the drop again.
        /// </summary>
        private void MoveShieldDrop()
        {
            // While a shield is held no drop falls; the resumed countdown in PauseGame calls this
            // method once the shield ends.
            if (_forceField)
            {
                return;
            }

            // Copied once, so a pause and a resume between two passes still end this loop.
            var pauseCount = _pauseCount;
            while (true)
            {
                if (_paused || _gameOver || _endGame || pauseCount != _pauseCount)
                {
                    return;
                }

                // A missed drop goes back to ShieldDropStart in a new column through
                // ResetShieldDrop.
                if (_shieldDrop.Top >= Height)
                {
                    ResetShieldDrop();
                }

                Invoke(new MethodInvoker(() => _shieldDrop.Top = _shieldDrop.Top + 3));

                if (_spaceship.Bounds.IntersectsWith(_shieldDrop.Bounds))
                {
                    // Set before the UI shows the shield, so MoveAlienWeapons and CheckDangerZone
                    // switch to shield behaviour at once.
                    _forceField = true;

                    ShieldMove();

                    AddPoints(2);

                    Invoke(new MethodInvoker(() =>
                    {
                        _shieldDrop.Top = ShieldDropStart;
                        _shieldDrop.Visible = false;

                        _forceFieldPicture.Visible = true;
                    }));

                    if (_sound)
                    {
                        SoundBonus();
                    }

                    PlayerNotification("Weapon shield active");

                    // Blocks here for up to ShieldDuration seconds. When it returns, either the
                    // shield has ended or the game was paused, and the next pass decides what
                    // happens.
                    ShieldCountdown();
                }

                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Counts the shield down one second per step on the calling pool thread and shows the
        /// seconds in forceFieldStatus. A pause, a game over or a changed _pauseCount returns early
        /// and keeps _shieldRemaining. Reaching 0, or the end game, calls ResetShieldDrop. Counting
        /// from 15 to 0 takes about 15 s, plus 250 ms for each of 3, 2 and 1.
        /// </summary>
        private void ShieldCountdown()
        {
            int start;
            if (_shieldRemaining > 0)
            {
                // The resume case: for example, a pause at 7 restarts from 7, so that second is
                // shown again.
                start = _shieldRemaining;
            }
            else
            {
                start = ShieldDuration;
            }

            var pauseCount = _pauseCount;
            for (var i = start; i >= 0; i--)
            {
                if (_gameOver || _paused || pauseCount != _pauseCount)
                {
                    return;
                }

                // The end game removes the shield at once.
                if (i == 0 || _endGame)
                {
                    ResetShieldDrop();
                    return;
                }

                var forceFieldTimer = i;

                // Blink the last seconds
                if (i > 3)
                {
                    Invoke(new MethodInvoker(() => forceFieldStatus.Text = "On >> " + forceFieldTimer));
                }
                else
                {
                    // The last three seconds blink: the label is hidden for 250 ms, then shown in
                    // red.
                    UpdateForceFieldStatus(false, Color.Empty, string.Empty);
                    Thread.Sleep(250);
                    UpdateForceFieldStatus(true, Color.Red, "On >> " + forceFieldTimer);
                }

                // Stored after the second is shown, so a pause during the sleep that follows
                // resumes from this value.
                _shieldRemaining = i;
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Sets the visibility, colour and text of the shield label in a single Invoke.
        /// </summary>
        private void UpdateForceFieldStatus(bool visibility, Color color, string text)
        {
            Invoke(new MethodInvoker(() =>
            {
                forceFieldStatus.Visible = visibility;
                forceFieldStatus.ForeColor = color;
                forceFieldStatus.Text = text;
            }));
        }

        /// <summary>
        /// Ends any shield and puts the drop back at ShieldDropStart, visible, in a fresh column.
        /// It is called when the shield runs out, when a drop falls off screen, and by ResetBoard.
        /// </summary>
        private void ResetShieldDrop()
        {
            _shieldRemaining = 0;

            // Cleared before the UI update, so alien weapons hit the ship again from the next tick
            // on.
            _forceField = false;

            Invoke(new MethodInvoker(() =>
            {
                _forceFieldPicture.Visible = false;
                forceFieldStatus.Visible = true;
                forceFieldStatus.ForeColor = Color.DeepSkyBlue;
                forceFieldStatus.Text = "Off";

                _shieldDrop.Left = _rnd.Next(300, Width - 200);
                _shieldDrop.Top = ShieldDropStart;
                _shieldDrop.Visible = true;
            }));
        }

        /// <summary>
        /// Places the 190 px shield around the 100 px ship, with Left at ship.Left - 50 + 7 and Top
        /// at ship.Top - 41. A ship at (910, 970) gets the shield at (867, 929).
        /// </summary>
        private void ShieldMove()
        {
            Invoke(new MethodInvoker(() =>
            {
                _forceFieldPicture.Left = _spaceship.Left - _spaceship.Width / 2 + 7;
                _forceFieldPicture.Top = _spaceship.Top - _spaceship.Height / 2;
            }));
        }

        /// <summary>
        /// Called from the UI thread and from pool threads, so the label is updated through Invoke.
        /// </summary>
        private void AddPoints(int count)
        {
            _points = _points + count;
            Invoke(new MethodInvoker(() => gamePointsCounter.Text = _points.ToString()));
        }

        /// <summary>
        /// A pool-thread loop that lowers the rocket drop by _rocketDropSpeed px per pass. Picking
        /// it up gives 2 points and 10 rockets. AddExtraRockets already sleeps three seconds and
        /// the loop then sleeps three more, so it rests six seconds in all.
        /// </summary>
        private void MoveRocketDrop()
        {
            var pauseCount = _pauseCount;
            while (true)
            {
                // At the start line a new speed and column are drawn. With speed 0 the drop stays
                // there, and the next pass draws again.
                if (_rocketDrop.Top == RocketDropStart)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        _rocketDropSpeed = _rnd.Next(0, 10);
                        _rocketDrop.Left = _rnd.Next(300, Width - 200);
                    }));
                }

                if (_paused || _gameOver || _endGame || pauseCount != _pauseCount)
                {
                    return;
                }

                // Once past the bottom, the drop returns to the start line instead of moving.
                Invoke(_rocketDrop.Top >= Height
                    ? new MethodInvoker(() => _rocketDrop.Top = RocketDropStart)
                    : new MethodInvoker(() => _rocketDrop.Top = _rocketDrop.Top + _rocketDropSpeed));

                // Check if collision occurs
                if (_spaceship.Bounds.IntersectsWith(_rocketDrop.Bounds) && !_gameOver)
                {
                    AddPoints(2);

                    Invoke(new MethodInvoker(() => _rocketDrop.Top = RocketDropStart));

                    AddExtraRockets(10);

                    Thread.Sleep(3000);
                }

                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Runs on the GameIsFinished pool thread. It fades the background from its red component
        /// up to white in 256 Invoke calls and hides every PictureBox except the stars, ship and
        /// boss. It then sets the shield label to Off, waits 250 ms and fades back down to black.
        /// </summary>
        private void FlashScreen()
        {
            // Starting from black, r climbs from 0 to 255 and holds there for the last step.
            var r = BackColor.R;

            for (var i = 0; i < 256; i++)
            {
                if (r < 255)
                {
                    r++;
                }

                Invoke(new MethodInvoker(() => BackColor = Color.FromArgb(255, r, r, r)));
            }

            // Names decide what stays visible. The alien ship, its weapons, the drops, the planet,
            // the shield and any rockets in flight are hidden.
            foreach (Control control in Controls)
            {
                if (control is PictureBox && control.Name != "star" && control.Name != "spaceship" && control.Name != "boss")
                {
                    Invoke(new MethodInvoker(() => control.Visible = false));
                }
            }

            Invoke(new MethodInvoker(() => forceFieldStatus.Text = "Off"));

            Thread.Sleep(250);

            for (var i = 256; i > 0; i--)
            {
                if (r > 0)
                {
                    r--;
                }

                Invoke(new MethodInvoker(() => BackColor = Color.FromArgb(255, r, r, r)));
            }
        }

        /// <summary>
        /// Raises the rocket allowance by count, shows "N extra rockets" in the middle of the
        /// screen for three seconds and updates the counter's colour. The sleep blocks the caller,
        /// and its only callers are pool threads: StopWatch, MoveRocketDrop and MaximizeAmmunition.
        /// </summary>
        private void AddExtraRockets(int count)
        {
            if (_sound)
            {
                SoundBonus();
            }

            _weaponFiredTotalAmount = _weaponFiredTotalAmount + count;

            Invoke(new MethodInvoker(() =>
            {
                playerMessage.Visible = true;
                statusWeaponFiredCounter.Text = _weaponFired + "/" + _weaponFiredTotalAmount;
                playerMessage.Text = count + " extra rockets";
                playerMessage.Top = Height / 2 - playerMessage.Height / 2;
                playerMessage.Left = Width / 2 - playerMessage.Width / 2;
            }));

            // The colour turns back to blue once more than ten rockets remain.
            Invoke(new MethodInvoker(UpdateAmmunitionColor));

            Thread.Sleep(3000);

            if (!_gameOver)
            {
                Invoke(new MethodInvoker(() => playerMessage.Visible = false));
            }
        }

        /// <summary>
        /// Shows a centred message and hides it after four seconds. Most callers do not await it
        /// and carry on at once, but BossHit awaits it. A later message replaces the text, yet the
        /// earlier call still hides the label when its own four seconds are up.
        /// </summary>
        private async Task PlayerNotification(string notification)
        {
            Invoke(new MethodInvoker(() =>
            {
                var top = playerMessage.Top = Height / 2 - playerMessage.Height / 2;
                playerMessage.Visible = false;
                playerMessage.Text = notification;
                // Visible was set to false just above, so the message takes the centred top.
                playerMessage.Top = !playerMessage.Visible ? top : top - playerMessage.Height - 20;
                playerMessage.Left = Width / 2 - playerMessage.Width / 2;
                playerMessage.Visible = true;
                playerMessage.BringToFront();
            }));

            // When called from a pool thread the continuation stays on the pool, which is why the
            // hide goes through Invoke.
            await Task.Delay(4000);

            Invoke(new MethodInvoker(() => playerMessage.Visible = false));
        }

        /// <summary>
        /// Runs on each _alienTimer tick on a pool thread. The ship descends 5 px per tick until
        /// Top 120, then steps 5 px sideways toward the player. At a 50 ms interval that is up to
        /// 100 px a second, and at 10 ms up to 500.
        /// </summary>
        private void MoveAlienShip()
        {
            // An alien exactly in the player's column stands still until the player moves.
            if (_paused || _endGame || _alienShip.Left == _spaceship.Left)
            {
                return;
            }

            Invoke(new MethodInvoker(() => _alienShip.Visible = true));

            // Starting from Top -300, reaching 120 takes 84 ticks.
            if (_alienShip.Top < 120)
            {
                Invoke(new MethodInvoker(() => _alienShip.Top = _alienShip.Top + 5));
            }

            // The turns at 300 and Width - 300 apply only within this tick; the last line then
            // resets the direction toward the player for the next tick.
            if (_alienMovesRight)
            {
                Invoke(new MethodInvoker(() => _alienShip.Left = _alienShip.Left + 5));
                if (_alienShip.Left >= Width - 300)
                {
                    _alienMovesRight = false;
                }
            }

            if (!_alienMovesRight)
            {
                Invoke(new MethodInvoker(() => _alienShip.Left = _alienShip.Left - 5));
                if (_alienShip.Left <= 300)
                {
                    _alienMovesRight = true;
                }
            }

            // Follow the player
            _alienMovesRight = _spaceship.Left > _alienShip.Left;
        }

        /// <summary>
        /// Runs on each alienWeaponTimer tick on the UI thread. The weapons fall 15 and 10 px per
        /// tick, and 35 and 30 px in hell mode.
        /// </summary>
        private async Task MoveAlienWeapons()
        {
            if (_paused || _endGame)
            {
                return;
            }

            // Both weapons spawn at the same point, so their different speeds spread them apart as
            // they fall.
            _alienWeapon1.Top = _alienWeapon1.Top + (_hellMode ? 35 : 15);
            _alienWeapon2.Top = _alienWeapon2.Top + (_hellMode ? 30 : 10);

            // First alien weapon
            if (_alienWeapon1.Top > Height)
            {
                // Replaced at the alien ship's current position, so each new shot starts from
                // where the alien is now.
                _alienWeapon1.Dispose();
                CreateAlienWeapon1();
            }

            // Without the shield a hit costs one energy unit; the fifth hit ends the game, and the
            // weapon is not recreated.
            if (!_forceField && _spaceship.Bounds.IntersectsWith(_alienWeapon1.Bounds))
            {
                _alienWeapon1.Dispose();
                _energyLost = _energyLost + 1;
                if (_sound)
                    SoundExplosion();

                if (_energyLost > 4)
                {
                    UpdateLifeStatus();
                    GameOver();
                }
                else
                {
                    CreateAlienWeapon1();
                    UpdateLifeStatus();
                }
            }

            // With the shield up, the weapon is destroyed against it and the shield picture turns
            // red for 100 ms.
            if (_forceField && _forceFieldPicture.Bounds.IntersectsWith(_alienWeapon1.Bounds))
            {
                if (_sound)
                    SoundExplosion();

                _alienWeapon1.Dispose();
                CreateAlienWeapon1();

                _forceFieldPicture.Image = pictureShieldRed.Image;
                // The await hands control back to the timer, so further ticks run while this one
                // waits.
                await Task.Delay(100);
                _forceFieldPicture.Image = pictureShieldBlue.Image;
            }

            // Second alien weapon
            if (_alienWeapon2.Top > Height)
            {
                _alienWeapon2.Dispose();
                CreateAlienWeapon2();
            }

            // The second weapon follows the same rules as the first.
            if (!_forceField && _spaceship.Bounds.IntersectsWith(_alienWeapon2.Bounds))
            {
                _alienWeapon2.Dispose();
                _energyLost = _energyLost + 1;
                if (_sound)
                    SoundExplosion();

                if (_energyLost > 4)
                {
                    UpdateLifeStatus();
                    GameOver();
                }
                else
                {
                    CreateAlienWeapon2();
                    UpdateLifeStatus();
                }
            }

            if (_forceField && _forceFieldPicture.Bounds.IntersectsWith(_alienWeapon2.Bounds))
            {
                if (_sound)
                    SoundExplosion();

                _alienWeapon2.Dispose();
                CreateAlienWeapon2();

                _forceFieldPicture.Image = pictureShieldRed.Image;
                await Task.Delay(100);
                _forceFieldPicture.Image = pictureShieldBlue.Image;
            }
        }

        /// <summary>
        /// A pool-thread loop that lowers the energy drop 1 px per pass, so from EnergyDropStart it
        /// needs 1,024 passes to reach the top edge. It can be collected only while energy is
        /// missing; at full energy it passes through the ship.
        /// </summary>
        private void MoveEnergyDrop()
        {
            var pauseCount = _pauseCount;
            while (true)
            {
                // A new column is picked whenever the drop waits at the start line.
                if (_energyDrop.Top == EnergyDropStart)
                {
                    Invoke(new MethodInvoker(() => _energyDrop.Left = _rnd.Next(300, Width - 200)));
                }

                if (_paused || _gameOver || _endGame || pauseCount != _pauseCount)
                {
                    return;
                }

                if (_energyDrop.Top >= Height)
                {
                    Invoke(new MethodInvoker(() => _energyDrop.Top = EnergyDropStart));
                }

                Invoke(new MethodInvoker(() => _energyDrop.Top = _energyDrop.Top + 1));

                // Check if collision occurs
                if (_spaceship.Bounds.IntersectsWith(_energyDrop.Bounds) && _energyLost > 0)
                {
                    Invoke(new MethodInvoker(() => _energyDrop.Top = EnergyDropStart));

                    if (_sound)
                    {
                        SoundBonus();
                    }

                    // Restores one unit of energy.
                    _energyLost--;
                    UpdateLifeStatus();

                    PlayerNotification("Extra energy");
                }

                Thread.Sleep(1);
            }
        }

        // Health counter
        private void UpdateLifeStatus()
        {
            // One square per energy unit: _energyLost 2 gives three filled squares and two empty
            // ones. Values above 5 keep the last text.
            switch (_energyLost)
            {
                case 0:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.Text = "▪▪▪▪▪"));
                    break;
                case 1:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.Text = "▪▪▪▪▫"));
                    break;
                case 2:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.Text = "▪▪▪▫▫"));
                    break;
                case 3:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.Text = "▪▪▫▫▫"));
                    break;
                case 4:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.Text = "▪▫▫▫▫"));
                    break;
                case 5:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.Text = "▫▫▫▫▫"));
                    break;
            }

            // color status
            switch (_energyLost)
            {
                // Red at 4 or more lost, orange at 3, and blue from 0 to 2.
                case > 3:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.ForeColor = Color.Red));
                    break;
                case 3:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.ForeColor = Color.DarkOrange));
                    break;
                default:
                    Invoke(new MethodInvoker(() => lifeStatusIndicator.ForeColor = Color.DeepSkyBlue));
                    break;
            }
        }

        /// <summary>
        /// Handles keys in a fixed order. Escape, P, R, S, A and F1 each have their own guard and
        /// work in any state; Space and the arrows work only while the game is running.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (_isEndingGame)
            {
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape is ignored during the countdown and the boss phase.
                if (_isCountingDown || _endGame)
                {
                    return;
                }

                if (_aboutVisible)
                {
                    HideAbout();
                    return;
                }

                if (_gameOver)
                {
                    CloseApplication();
                    return;
                }

                // A running game is paused behind the dialog.
                if (!_paused && !_gameOver)
                {
                    PauseGame();
                }

                // On No, ConfirmExit's PauseGame toggles once more, so the game ends up running
                // either way.
                ConfirmExit();
            }

            // && binds tighter than ||, so during the end game every key reaches PauseGame, which
            // returns at once in that phase.
            if (e.KeyCode == Keys.P && !_gameOver && !_aboutVisible || _endGame)
            {
                PauseGame();
            }

            // Rematch is possible only from the game-over screen, with About closed.
            if (e.KeyCode == Keys.R && _gameOver && !_aboutVisible)
            {
                Rematch();
            }

            if (e.KeyCode == Keys.S)
            {
                if (_sound)
                {
                    _sound = false;
                    PauseThemeMusic();
                    pictureSoundOff.Visible = true;
                }
                else
                {
                    _sound = true;
                    ResumeThemeMusic();
                    pictureSoundOff.Visible = false;
                }
            }

            // Works only with sound on, and rebuilds the device with the other track.
            if (e.KeyCode == Keys.A && _sound)
            {
                _theme1 = !_theme1;
                StopThemeMusic();
                ThemeMusic();
            }

            if (e.KeyCode == Keys.F1)
            {
                AboutKeyPressed();
            }

            // Firing and moving need a running game.
            if (_paused || _gameOver)
            {
                return;
            }

            if (e.KeyCode == Keys.Space)
            {
                // Not awaited; FireRocket's cooldown keeps shots at least 100 ms apart.
                FireRocket();
            }

            if (e.KeyCode == Keys.Up)
            {
                _goUp = true;
                // Moves one step at once, and _timer keeps stepping while the key is held.
                MoveTimer();
            }

            if (e.KeyCode == Keys.Down)
            {
                _goDown = true;
                MoveTimer();
            }

            if (e.KeyCode == Keys.Left)
            {
                _goLeft = true;
                MoveTimer();
            }

            if (e.KeyCode == Keys.Right)
            {
                _goRight = true;
                MoveTimer();
            }
        }

        /// <summary>
        /// Shows the cursor for the dialog. On Yes the application closes; on No the cursor is
        /// hidden again and PauseGame toggles the pause.
        /// </summary>
        private void ConfirmExit()
        {
            _timer.Stop();
            Cursor.Show();

            if (MessageBox.Show("Do you want to terminate your ongoing mission?", "Terminate mission?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                DialogResult.Yes)
            {
                CloseApplication();
                return;
            }

            Cursor.Hide();
            PauseGame();
        }

        /// <summary>
        /// Any released key stops the timer and clears every direction, so holding two arrows and
        /// releasing one stops both.
        /// </summary>
        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            _timer.Enabled = false;
            _goUp = false;
            _goDown = false;
            _goLeft = false;
            _goRight = false;
        }

        /// <summary>
        /// Creates a new weapon 30 px right of the alien's left edge and 10 px above its bottom. In
        /// MoveAlienWeapons the old weapon is disposed first, which also removes it from Controls.
        /// </summary>
        private void CreateAlienWeapon1()
        {
            _alienWeapon1 = new PictureBox();
            _alienWeapon1.Image = pictureAlienWeapon.Image;
            _alienWeapon1.Width = 40;
            _alienWeapon1.Height = 94;
            _alienWeapon1.Left = _alienShip.Left + 30;
            _alienWeapon1.Top = _alienShip.Top + _alienShip.Height - 10;
            Controls.Add(_alienWeapon1);
            _alienWeapon1.BringToFront();
        }

        /// <summary>
        /// Uses the same spawn point as CreateAlienWeapon1; only the fall speed in MoveAlienWeapons
        /// differs.
        /// </summary>
        private void CreateAlienWeapon2()
        {
            _alienWeapon2 = new PictureBox();
            _alienWeapon2.Image = pictureAlienWeapon.Image;
            _alienWeapon2.Width = 40;
            _alienWeapon2.Height = 94;
            _alienWeapon2.Left = _alienShip.Left + 30;
            _alienWeapon2.Top = _alienShip.Top + _alienShip.Height - 10;
            Controls.Add(_alienWeapon2);
            _alienWeapon2.BringToFront();
        }

        /// <summary>
        /// Called from the game-over screen. A game that ended while running has _paused false, so
        /// this call pauses, and the PauseGame at the end of ResetGame's countdown resumes play.
        /// </summary>
        private void Rematch()
        {
            PauseGame();
            pauseGame.Visible = false;
            ResetLifeStatus();
            ResetGame();
        }

        /// <summary>
        /// A full bar in blue, matching _energyLost 0.
        /// </summary>
        private void ResetLifeStatus()
        {
            lifeStatusIndicator.Text = "▪▪▪▪▪";
            lifeStatusIndicator.ForeColor = Color.DeepSkyBlue;
        }

        /// <summary>
        /// Puts every sprite and counter back for a new round. It also sets _isCountingDown, which
        /// blocks pausing and About until the countdown ends.
        /// </summary>
        private void ResetBoard()
        {
            // With Top = Height, the next MoveAlienWeapons tick moves the weapons past the bottom
            // and recreates them under the alien ship.
            _alienWeapon1.Top = Height;
            _alienWeapon2.Top = Height;
            _isWinner = false;
            _endGame = false;
            _isCountingDown = true;

            gameOverHeader.Visible = false;
            newGameHeader.Visible = false;
            _boss.Top = HiddenTop;
            _boss.Left = Width / 2;
            _boss.Enabled = false;
            _energyDrop.Visible = true;
            _shieldDrop.Visible = true;
            _rocketDrop.Visible = true;
            _planet.Visible = true;
            _bossWeapon.Top = HiddenTop;
            _hellMode = false;
            _weaponFired = 0;
            _kills = 0;
            UpdateAmmunitionColor();
            _spaceship.Left = Width / 2 - _spaceship.Width / 2;
            _spaceship.Top = Height - 230;
            newGameHeader.Visible = false;
            _isStartScreen = false;
            playerMessage.Visible = false;
            statusKillsCounter.Text = "0";
            statusInformation.Visible = false;
            _dangerZoneTimer.Enabled = true;
            _alienShip.Left = Width / 2 - _alienShip.Width / 2;
            _alienShip.Top = -300;
            // Also clears any shield left over from the last round.
            ResetShieldDrop();
            gameOverHeader.Visible = false;
            _rocketDrop.Top = RocketDropStart;
            _energyDrop.Top = EnergyDropStart;
            _points = 0;
            gamePointsCounter.Text = "0";
            bossLifeStatus.Text = "0% killed";
            bossLifeStatus.Visible = false;
            _bossDamage = 0;
            _energyLost = 0;
            _planet.Top = HiddenTop;
            _gameOver = false;
            // Reset stops and zeroes the stopwatch; PauseGame's resume starts it again.
            _watch.Reset();
            _weaponFiredTotalAmount = 100;
            timeElapsedCounter.Text = _watch.Elapsed.ToString("mm\\:ss");
            statusWeaponFiredCounter.Text = "0 / " + _weaponFiredTotalAmount;
        }

        /// <summary>
        /// Shows the countdown label and starts the alien timer and the clock timer. _paused is
        /// still true here, so the alien and its weapons hold still until the countdown's PauseGame
        /// resumes. _gameTimer does tick, but the stopwatch stays at zero.
        /// </summary>
        private void StartTimers()
        {
            startGameTimer.Visible = true;
            startGameTimer.Left = Width / 2 - startGameTimer.Width / 2;
            startGameTimer.Top = Height / 2 - startGameTimer.Height / 2;
            _alienTimer.Interval = 50;
            _alienTimer.Start();
            _gameTimer.Start();
            // Removing the handler before adding it keeps a single subscription across rematches.
            _gameTimer.Elapsed -= GameTimerElapsed;
            _gameTimer.Elapsed += GameTimerElapsed;
            alienWeaponTimer.Interval = 10;
            alienWeaponTimer.Enabled = true;
            // The boss weapon stays still until GameIsFinished enables it.
            bossWeaponTimer.Enabled = false;
        }

        /// <summary>
        /// Toggles between paused and running, and does nothing during the countdown or the end
        /// game. The drop loops and the shield countdown exit when _paused is set, so resuming must
        /// start them again. The shield then resumes from _shieldRemaining rather than from a full
        /// ShieldDuration, and its drop loop, which returns at once while the shield is held, follows
        /// the countdown.
        /// </summary>
        private void PauseGame()
        {
            if (_isCountingDown || _endGame)
            {
                return;
            }

            if (!_paused)
            {
                _alienTimer.Stop();
                _gameTimer.Stop();
                alienWeaponTimer.Stop();
                _spaceship.Enabled = false; // Disable controls
                _watch.Stop(); // Stop timer
                _paused = true;
                _pauseCount++; // Loops that sleep through a quick pause and resume still exit
                // On the start screen the pause shows no label.
                if (!_isStartScreen)
                {
                    pauseGame.Visible = true;
                    pauseGame.BringToFront();
                }
            }
            else
            {
                _alienTimer.Start();
                _gameTimer.Start();
                alienWeaponTimer.Start();
                _spaceship.Enabled = true; // Enable controls
                _paused = false;
                pauseGame.Visible = false;
                _aboutVisible = false;
                if (_forceField)
                    Task.Run(() => { ShieldCountdown(); MoveShieldDrop(); }); // Force field timer counter continue
                Task.Run(StartDrops);
                _watch.Start();
            }
        }

        /// <summary>
        /// Each loop exits on pause, game over or end game, so this runs once per resume. A loop
        /// that sleeps through a pause and the resume after it exits too, on the changed _pauseCount.
        /// </summary>
        private void StartDrops()
        {
            Task.Run(MoveShieldDrop);
            Task.Run(MoveRocketDrop);
            Task.Run(MoveEnergyDrop);
            Task.Run(MovePlanet);
        }

        /// <summary>
        /// Handles Space. It checks the cooldown, the allowance and a won game, waits out the 100
        /// ms cooldown, counts the rocket on the UI thread and launches it on a pool thread.
        /// </summary>
        private async Task FireRocket()
        {
            // _weaponFired equal to the allowance means no rockets are left.
            if (!_canFire || _weaponFired == _weaponFiredTotalAmount || _isWinner)
            {
                return;
            }

            // The rocket leaves 100 ms after the press, and _canFire stays false meanwhile, so
            // presses in that window are dropped.
            await FireCooldown();

            // After the await the method is back on the UI thread, where CountRocket writes the
            // label directly.
            CountRocket();

            if (_sound)
            {
                SoundFire();
            }

            await Task.Run(LaunchRocket);
        }

        /// <summary>
        /// Creates the rocket on the UI thread, then moves it up StepSize px about every 10 ms
        /// until it hits something, reaches Top 0 or the game ends. From the ship's rest row, Top
        /// 965, that takes 39 steps.
        /// </summary>
        private async Task LaunchRocket()
        {
            PictureBox fire = null;

            // Invoke waits for the delegate to finish, so fire is set when it returns.
            Invoke(new MethodInvoker(() =>
            {
                fire = new PictureBox();
                fire.Image = pictureRocketWeapon.Image;
                fire.Height = 50;
                fire.Width = 13;
                fire.Left = _spaceship.Left + _spaceship.Width / 2 - 7;
                fire.Top = _spaceship.Top - 5;
                fire.Visible = true;
                Controls.Add(fire);
                fire.BringToFront();
            }));

            while (fire.Top > 0)
            {
                Invoke(new MethodInvoker(() => fire.Top = fire.Top - StepSize));

                // _isAlienHit makes the rocket skip the alien while an earlier hit is still being
                // handled.
                if (fire.Bounds.IntersectsWith(_alienShip.Bounds) && !_isAlienHit)
                {
                    Invoke(new MethodInvoker(fire.Dispose));
                    await AlienHit();
                    return;
                }

                // Outside the boss phase the boss and its weapon sit at HiddenTop, above where the
                // climb stops, so only the alien can be hit then.
                if (fire.Bounds.IntersectsWith(_boss.Bounds))
                {
                    Invoke(new MethodInvoker(fire.Dispose));
                    await BossHit();
                    return;
                }

                if (fire.Bounds.IntersectsWith(_bossWeapon.Bounds))
                {
                    Invoke(new MethodInvoker(fire.Dispose));
                    await BossWeaponHit();
                    return;
                }

                await Task.Delay(10);

                if (_gameOver)
                {
                    break;
                }
            }

            Invoke(new MethodInvoker(fire.Dispose));
        }

        private async Task FireCooldown()
        {
            _canFire = false;
            await Task.Delay(100);
            _canFire = true;
        }

        /// <summary>
        /// Shows the hit image for 100 ms and sends the weapon back under the boss, so its fall
        /// starts over.
        /// </summary>
        private async Task BossWeaponHit()
        {
            if (_sound)
            {
                SoundExplosion();
            }

            _bossWeapon.Image = pictureBossWeaponHit.Image;

            await Task.Delay(100);

            _bossWeapon.Image = pictureBossWeapon.Image;

            Invoke(new MethodInvoker(() =>
            {
                _bossWeapon.Top = _boss.Top + _boss.Height;
                _bossWeapon.Left = _boss.Left + _bossWeapon.Width / 2;
            }));
        }

        /// <summary>
        /// Counts one hit, shown as a percentage because 100 hits win, adds a point, and knocks the
        /// boss 200 px up, one pixel per step.
        /// </summary>
        private async Task BossHit()
        {
            if (_sound)
            {
                SoundExplosion();
            }

            _boss.Image = pictureBossHit.Image;

            await Task.Delay(100);

            _boss.Image = pictureBoss.Image;

            _bossDamage = _bossDamage + 1;

            Invoke(new MethodInvoker(() => bossLifeStatus.Text = _bossDamage + "% killed"));

            AddPoints(1);

            // At 25 and 90 hits, the awaited message holds this rocket's task for four seconds
            // before the knock-back.
            switch (_bossDamage)
            {
                case 25:
                    await PlayerNotification("Looking good, keep shooting");
                    break;

                case 90:
                    await PlayerNotification("Not much left of him");
                    break;
            }

            // The hundredth hit wins and adds 100 points, and the next MoveBossWeapon tick calls
            // GameOver.
            if (_bossDamage > 99)
            {
                Invoke(new MethodInvoker(() => bossLifeStatus.Visible = false));
                AddPoints(100);
                _isWinner = true;
                return;
            }

            for (var i = 0; i < 200; i++)
            {
                Invoke(new MethodInvoker(() => _boss.Top = _boss.Top - 1));
                await Task.Delay(1);
            }
        }

        /// <summary>
        /// Runs synchronously even though it returns a Task. Two hits destroy the alien, and every
        /// hit shortens _alienTimer's interval by 1 ms down to 10 ms, so the alien speeds up; from
        /// 50 ms it takes 40 hits to reach that floor.
        /// </summary>
        private Task AlienHit()
        {
            _alienHits++;
            _isAlienHit = true;

            if (_sound)
                SoundExplosion();

            // _alienHits > 1 means the second hit; AlienDestroyed resets the count.
            if (_alienHits > 1)
                AlienDestroyed();

            if (_alienTimer.Interval > 10)
                _alienTimer.Interval -= 1;

            _isAlienHit = false;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Adds a point and a kill, lifts the alien 400 px in 2 px steps and moves it 300 px to one
        /// side of the player. MoveAlienShip then brings it down again: from Top 120 back to 120
        /// takes 80 ticks.
        /// </summary>
        private void AlienDestroyed()
        {
            AddPoints(1);
            _alienHits = 0;
            _kills++;
            Invoke(new MethodInvoker(() => statusKillsCounter.Text = _kills.ToString()));

            for (var i = 0; i < 200; i++)
                Invoke(new MethodInvoker(() => _alienShip.Top = _alienShip.Top - 2));
            Invoke(new MethodInvoker(() => _alienShip.Left = _spaceship.Left + RandomOffset()));
        }

        /// <summary>
        /// Runs on the UI thread from FireRocket and updates the counter directly.
        /// </summary>
        private void CountRocket()
        {
            _weaponFired++;
            statusWeaponFiredCounter.Text = _weaponFired + " / " + _weaponFiredTotalAmount;
            UpdateAmmunitionColor();
        }

        /// <summary>
        /// Next() returns values from 0 up to just under Int32.MaxValue, and the threshold lies
        /// near the middle, so 300 and -300 come out about equally often.
        /// </summary>
        private static int RandomOffset()
        {
            if (_rnd.Next() <= 1073741823)
                return 300;
            return -300;
        }

        /// <summary>
        /// Colours the counter by rockets left: over 10 is blue, 6 to 10 is orange, and 5 or fewer
        /// is red. In the red band the low-ammunition message appears on every call, so each rocket
        /// fired there shows it again.
        /// </summary>
        private void UpdateAmmunitionColor()
        {
            // Check how many rockets are left
            switch (_weaponFiredTotalAmount - _weaponFired)
            {
                case > 10:
                    statusWeaponFiredCounter.ForeColor = Color.DeepSkyBlue;
                    break;

                case > 5:
                    statusWeaponFiredCounter.ForeColor = Color.DarkOrange;
                    break;

                default:
                    statusWeaponFiredCounter.ForeColor = Color.Red;
                    NotifyAmmunition();
                    break;
            }
        }

        private void NotifyAmmunition()
        {
            PlayerNotification("Warning!\n\nLow ammunition!");
        }

        /// <summary>
        /// Stops the clock and the alien timers, plays the losing or winning sound and shows the
        /// splash. Clearing _endGame makes MoveBossWeapon return at once from then on. It runs on
        /// the UI thread, called directly by the weapon handlers and through Invoke from
        /// StartEndGame.
        /// </summary>
        private void GameOver()
        {
            _watch.Stop();
            _firstRun = false;
            _gameOver = true;
            _isEndingGame = true;
            _alienTimer.Stop();
            _gameTimer.Stop();
            _gameTimer.Enabled = false;
            alienWeaponTimer.Enabled = false;

            if (_sound)
            {
                if (!_isWinner)
                {
                    SoundGameOver();
                }
                else
                {
                    SoundWinner();
                }
            }

            _isEndingGame = false;
            _endGame = false;
            // Not awaited, so the splash slides in over the following UI messages.
            GameOverSplash();

            if (_aboutVisible)
            {
                HideAbout();
            }
        }

        /// <summary>
        /// Shows the result header, then slides the key menu down from Top -559 in 100 px steps
        /// until it reaches Height / 2 minus half its height.
        /// </summary>
        private async Task GameOverSplash()
        {
            playerMessage.Visible = false;
            gameOverHeader.Text = _isWinner ? "*** Winner ***" : "*** Game Over ***";
            gameOverHeader.Left = Width / 2 - gameOverHeader.Width / 2;
            gameOverHeader.Top = Height / 2 - 600;
            gameOverHeader.Visible = true;
            gameOverHeader.BringToFront();

            newGameHeader.Text = "R > Rematch\n\nS > Sound On/Off\n\nA > Switch music\n\nF1 > About\n\nEsc > Terminate";
            newGameHeader.Top = -559;
            newGameHeader.Left = Width / 2 - newGameHeader.Width / 2;
            newGameHeader.Visible = true;
            newGameHeader.BringToFront();

            while (newGameHeader.Top < Height / 2 - newGameHeader.Height / 2)
            {
                newGameHeader.Top += 100; // slide it down

                await Task.Delay(1);
            }
        }

        /// <summary>
        /// F1 pauses a running game first, and shows About directly for a paused or finished game.
        /// It is ignored while About is open and during the boss phase.
        /// </summary>
        private void AboutKeyPressed()
        {
            if (_aboutVisible || _endGame)
            {
                return;
            }

            pauseGame.Visible = false;
            playerMessage.Visible = false;

            if (!_gameOver)
            {
                if (!_paused)
                {
                    PauseGame();
                    ShowAbout();
                    return;
                }

                if (_paused)
                {
                    ShowAbout();
                    return;
                }
            }
            else
            {
                pauseGame.Visible = false;
                ShowAbout();
            }
        }

        /// <summary>
        /// Ignored during the countdown. Shows the About panel on top of everything, together with
        /// the cursor so the website label can be clicked; over the game-over screen it hides that
        /// screen first.
        /// </summary>
        private void ShowAbout()
        {
            if (_isCountingDown)
            {
                return;
            }

            if (_gameOver)
            {
                Invoke(new MethodInvoker(() =>
                {
                    gameOverHeader.Visible = false;
                    newGameHeader.Visible = false;
                }));
            }

            pauseGame.Visible = false;
            _aboutVisible = true;
            pictureInformation.Top = Height / 2 - pictureInformation.Height / 2 - 65;
            pictureInformation.Left = Width / 2 - pictureInformation.Width / 2;
            pictureInformation.Visible = true;
            pictureInformation.BringToFront();
            aboutHeader.Visible = true;
            aboutHeader.BringToFront();
            aboutText.Visible = true;
            aboutText.BringToFront();
            aboutCoder.Visible = true;
            aboutCoder.BringToFront();
            website.Visible = true;
            website.BringToFront();
            Cursor.Show();
        }

        /// <summary>
        /// Closes About and restores the screen according to the game state. A finished game gets
        /// its game-over screen back, and a game in progress is resumed by PauseGame, since About
        /// was opened over a paused game.
        /// </summary>
        private void HideAbout()
        {
            _aboutVisible = false;
            Cursor.Hide();

            if (_gameOver && _isStartScreen)
            {
                Invoke(new MethodInvoker(() =>
                {
                    pictureInformation.Visible = false;
                    aboutHeader.Visible = false;
                    aboutText.Visible = false;
                    aboutCoder.Visible = false;
                    gameOverHeader.Visible = false;
                    newGameHeader.Visible = false;
                    website.Visible = true;
                }));
            }

            if (_gameOver && !_isStartScreen)
            {
                Invoke(new MethodInvoker(() =>
                {
                    pictureInformation.Visible = false;
                    aboutHeader.Visible = false;
                    aboutText.Visible = false;
                    aboutCoder.Visible = false;
                    website.Visible = false;
                    gameOverHeader.Visible = true;
                    newGameHeader.Visible = true;
                }));
            }

            if (!_gameOver && _isStartScreen)
            {
                Invoke(new MethodInvoker(() =>
                {
                    pictureInformation.Visible = false;
                    aboutHeader.Visible = false;
                    aboutText.Visible = false;
                    aboutCoder.Visible = false;
                    website.Visible = false;
                    gameOverHeader.Visible = false;
                    newGameHeader.Visible = false;
                    pictureInformation.Visible = false;
                }));
            }

            if (!_gameOver && !_isStartScreen)
            {
                Invoke(new MethodInvoker(() =>
                {
                    pictureInformation.Visible = false;
                    aboutHeader.Visible = false;
                    aboutText.Visible = false;
                    aboutCoder.Visible = false;
                    website.Visible = false;
                    gameOverHeader.Visible = false;
                    newGameHeader.Visible = false;
                    pictureInformation.Visible = false;
                    PauseGame();
                }));
            }
        }

        /// <summary>
        /// Adds 100 star PictureBoxes, 80 white and 20 blue, at random spots within the primary
        /// screen's bounds. The name "star" is what starTimer_Tick moves and FlashScreen keeps.
        /// </summary>
        private void StartStars()
        {
            for (var i = 0; i < 80; i++)
            {
                var star = new PictureBox();
                star.Name = "star";
                star.BackColor = Color.White;
                star.Width = 2;
                star.Height = 2;
                star.Left = _rnd.Next(0, Screen.PrimaryScreen.Bounds.Width);
                star.Top = _rnd.Next(0, Screen.PrimaryScreen.Bounds.Height);
                Controls.Add(star);
            }

            for (var i = 0; i < 20; i++)
            {
                var star = new PictureBox();
                star.Name = "star";
                star.BackColor = Color.DeepSkyBlue;
                star.Width = 2;
                star.Height = 2;
                star.Left = _rnd.Next(0, Screen.PrimaryScreen.Bounds.Width);
                star.Top = _rnd.Next(0, Screen.PrimaryScreen.Bounds.Height);
                Controls.Add(star);
            }

            starTimer.Interval = 100;
            starTimer.Enabled = true;
        }

        /// <summary>
        /// Every 100 ms, moves the stars at even positions in Controls down 3 px, wrapping past the
        /// bottom to Top 0. index counts every control, so stars at odd positions stay still.
        /// </summary>
        private void starTimer_Tick(object sender, EventArgs e)
        {
            var index = 0;
            foreach (Control star in Controls)
            {
                if (star.Name == "star" && index % 2 == 0)
                {
                    if (star.Top > Height)
                    {
                        star.Top = 0;
                    }
                    else
                    {
                        star.Top += 3;
                    }
                }

                index++;
            }
        }

        /// <summary>
        /// Disposing first makes IsDisposed true, which the constructor checks after FontLoader.
        /// </summary>
        private void CloseApplication()
        {
            Dispose();
            Application.Exit();
        }

        /// <summary>
        /// A pool-thread loop that lowers the planet 1 px every 100 ms. Getting from HiddenTop to
        /// just past the bottom takes 1,713 steps, about 171 seconds, so the planet crosses once
        /// per round.
        /// </summary>
        private void MovePlanet()
        {
            var limit = Height + _planet.Height;
            if (_planet.Top > limit)
            {
                return;
            }

            var pauseCount = _pauseCount;
            // Top rises together with i, so with Height 1200 the bound stays 879 ahead, and the
            // loop ends through the checks inside it.
            for (var i = 0; i < _planet.Top + limit; i++)
            {
                // Once past Height the planet stops for good, and later resumes return on the
                // first pass.
                if (_paused || _gameOver || _endGame || _planet.Top > Height || pauseCount != _pauseCount)
                {
                    return;
                }

                Invoke(new MethodInvoker(() => _planet.Top = _planet.Top + 1));
                Thread.Sleep(100);
            }
        }

        private void alienWeaponTimer_Tick(object sender, EventArgs e)
        {
            MoveAlienWeapons();
        }

        private void bossWeaponTimer_Tick(object sender, EventArgs e)
        {
            MoveBossWeapon();
        }

        /// <summary>
        /// SoundPlayer.Play plays on another thread and returns at once; each call builds a new
        /// player from the resource.
        /// </summary>
        private static void SoundFire()
        {
            new SoundPlayer(Resources.Fire).Play();
        }

        private static void SoundBonus()
        {
            new SoundPlayer(Resources.Bonus).Play();
        }

        public static void SoundGameOver()
        {
            new SoundPlayer(Resources.GameOver).Play();
        }

        private static void SoundExplosion()
        {
            new SoundPlayer(Resources.Explosion).Play();
        }

        private static void SoundWinner()
        {
            new SoundPlayer(Resources.Winner).Play();
        }

        /// <summary>
        /// Starts a round: ResetBoard and StartTimers, a 3-2-1 countdown at one second per number,
        /// the intro boss flying off, and then PauseGame to resume play. The constructor and
        /// Rematch call it without await, so the awaits continue on the UI thread's message loop.
        /// </summary>
        private async Task ResetGame()
        {
            ResetBoard();
            StartTimers();

            // Count down 3 - 2 - 1
            for (var i = 3; i >= 1; i--)
            {
                var count = i;
                Invoke(new MethodInvoker(() => startGameTimer.Text = count.ToString()));
                await Task.Delay(1000);
            }

            Invoke(new MethodInvoker(() => startGameTimer.Visible = false));
            welcome.Visible = false;

            // 25 steps of 30 px up and 20 px right: from Top 400 the boss ends at -350, off
            // screen.
            for (var i = 0; i < 25; i++)
            {
                _bossIntro.Top -= 30;
                _bossIntro.Left += 20;
                await Task.Delay(2);
            }

            // Cleared before PauseGame, which would otherwise return at once.
            _isCountingDown = false;
            PauseGame();
        }

        /// <summary>
        /// Runs every 10 ms on a pool thread and posts label changes with BeginInvoke. While the
        /// ship is above DangerZoneTop without a shield, the warning follows it, 100 px below its
        /// top.
        /// </summary>
        private void CheckDangerZone()
        {
            if (_endGame || _gameOver)
            {
                BeginInvoke(new MethodInvoker(() => statusDangerousZone.Visible = false));
                return;
            }

            if (!_forceField && _spaceship.Top < DangerZoneTop)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    statusDangerousZone.Left = _spaceship.Left + _spaceship.Width / 2 - statusDangerousZone.Width / 2;
                    statusDangerousZone.Top = _spaceship.Top + 100;
                    statusDangerousZone.Visible = true;
                }));
                return;
            }

            BeginInvoke(new MethodInvoker(() => statusDangerousZone.Visible = false));
        }

        /// <summary>
        /// Passes the address to explorer.exe, which opens it in the default browser.
        /// </summary>
        private void website_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", WebsiteAddress);
        }

        /// <summary>
        /// The close request is always cancelled, and only CloseApplication exits. A running game is
        /// paused before the dialog; on No, the second PauseGame toggles it back. A game that is
        /// already paused or over is left as it is.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            var running = !_paused && !_gameOver;
            if (running)
                PauseGame();
            _timer.Stop();
            Cursor.Show();

            if (MessageBox.Show("Do you want to terminate your ongoing mission?", "Terminate mission?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                DialogResult.Yes)
            {
                CloseApplication();
                return;
            }

            Cursor.Hide();
            if (running)
                PauseGame();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }
    }
}
