using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace DarkConquest.Tests
{
    /// <summary>The chrono's milestones and the boss fight that the last of them starts.</summary>
    public class EndGameTests
    {
        /// <summary>
        /// Sets the chrono as if play had gone on that long, with the game's timer held, and runs
        /// the check that the timer makes every second, on a pool thread as the timer does.
        /// </summary>
        private static Task At(Game game, int minutes, int seconds, int kills)
        {
            game.Set("_kills", kills);
            Game.Do(() => game.Get<System.Timers.Timer>("_gameTimer").Stop());
            Thread.Sleep(100);
            Game.Do(() =>
            {
                var watch = game.Get<Stopwatch>("_watch");
                watch.Stop();
                typeof(Stopwatch).GetField("elapsed", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(watch, (minutes * 60 + seconds) * Stopwatch.Frequency);
            });
            return game.RunInBackground("StopWatch");
        }

        private static Game StartEndGame()
        {
            var game = Game.Start();
            game.MoveAside();
            game.RunInBackground("GameIsFinished");
            game.WaitFor(() => game.Get<System.Windows.Forms.Timer>("bossWeaponTimer").Enabled && game.Get<int>("_energyLost") == 0);
            return game;
        }

        [Fact]
        public async Task MilestonesGiveKillBonusesHellModeAndTheEndGame()
        {
            using (var game = Game.Start())
            {
                game.HoldAlienWeapons();
                game.MoveAside();
                var check = At(game, 0, 30, 5);
                game.WaitFor(() => game.Text("playerMessage") == "5 kills\n\nKeep up the good work");
                Assert.Equal(110, game.Get<int>("_weaponFiredTotalAmount"));
                Assert.Equal("00:30", game.Text("timeElapsedCounter"));
                await check;
                Assert.Equal(5, game.Get<int>("_points"));

                check = At(game, 1, 0, 10);
                game.WaitFor(() => game.Text("playerMessage") == "Welcome to Hell");
                Assert.True(game.Get<bool>("_hellMode"));
                Assert.Equal(10, game.Get<System.Timers.Timer>("_alienTimer").Interval);
                Assert.Equal(130, game.Get<int>("_weaponFiredTotalAmount"));
                await check;
                Assert.Equal(15, game.Get<int>("_points"));

                check = At(game, 2, 0, 20);
                game.WaitFor(() => game.Text("playerMessage") == "You're a true soldier, good job");
                Assert.Equal(160, game.Get<int>("_weaponFiredTotalAmount"));
                await check;
                Assert.Equal(35, game.Get<int>("_points"));

                await At(game, 3, 0, 30);
                Assert.Equal(65, game.Get<int>("_points"));
                game.WaitFor(() => game.Get<bool>("_endGame"));
            }
        }

        [Fact]
        public async Task MilestonesGiveNothingBelowTheirKillCounts()
        {
            using (var game = Game.Start())
            {
                game.HoldAlienWeapons();
                game.MoveAside();
                await At(game, 0, 30, 4);
                game.WaitFor(() => game.Text("playerMessage") == "We need more kills");
                await At(game, 1, 0, 9);
                Assert.True(game.Get<bool>("_hellMode"));
                await At(game, 2, 0, 19);
                await At(game, 3, 0, 29);
                Assert.Equal(100, game.Get<int>("_weaponFiredTotalAmount"));
                Assert.Equal(0, game.Get<int>("_points"));
                game.WaitFor(() => game.Get<bool>("_endGame"));
            }
        }

        [Fact]
        public void HellModeWeaponsFallFaster()
        {
            using (var game = Game.Start())
            {
                game.HoldAlienWeapons();
                foreach (var fall in new[] {new[] {15, 10}, new[] {35, 30}})
                {
                    Game.Do(() =>
                    {
                        game.Control<PictureBox>("_alienWeapon1").Location = new Point(100, 0);
                        game.Control<PictureBox>("_alienWeapon2").Location = new Point(100, 0);
                        game.Run("MoveAlienWeapons");
                    });
                    Assert.Equal(fall[0], Game.Call(() => game.Control<PictureBox>("_alienWeapon1").Top));
                    Assert.Equal(fall[1], Game.Call(() => game.Control<PictureBox>("_alienWeapon2").Top));
                    game.Set("_hellMode", true);
                }
            }
        }

        [Fact]
        public void EndGameBringsTheBossAndRefillsEnergyAndRockets()
        {
            using (var game = Game.Start())
            {
                game.HoldAlienWeapons();
                game.Set("_energyLost", 2);
                game.Set("_weaponFired", 50);
                game.RunInBackground("GameIsFinished");
                game.WaitFor(() => game.Get<System.Windows.Forms.Timer>("bossWeaponTimer").Enabled);
                Assert.True(game.Visible("bossLifeStatus"));
                Assert.Equal("0% killed", game.Text("bossLifeStatus"));
                Assert.InRange(Game.Call(() => game.Control<PictureBox>("_boss").Top), 0, 1200);
                Assert.True(game.Visible("_boss"));
                Assert.True(game.Visible("_bossWeapon"));
                game.WaitFor(() => game.Get<int>("_energyLost") == 0);
                Assert.Equal("▪▪▪▪▪", game.Text("lifeStatusIndicator"));
                game.WaitFor(() => game.Get<int>("_weaponFiredTotalAmount") - game.Get<int>("_weaponFired") >= 100);
                Assert.Equal(Color.FromArgb(255, 0, 0, 0), Game.Call(() => game.Form.BackColor));
            }
        }

        [Fact]
        public async Task BossHitsCountAndTheHundredthWins()
        {
            using (var game = StartEndGame())
            {
                // Held from chasing the ship and firing, so that one rocket's hit can be measured.
                game.Set("_paused", true);
                Game.Do(() =>
                {
                    game.Get<System.Windows.Forms.Timer>("bossWeaponTimer").Stop();
                    game.Control<PictureBox>("_bossWeapon").Top = -512;
                    var ship = game.Control<PictureBox>("_spaceship");
                    game.Control<PictureBox>("_boss").Location = new Point(ship.Left, ship.Top - 500);
                });
                await (Task) game.Run("FireRocket");
                Assert.Equal("1% killed", game.Text("bossLifeStatus"));
                Assert.Equal(1, game.Get<int>("_points"));
                Assert.Equal(970 - 500 - 200, Game.Call(() => game.Control<PictureBox>("_boss").Top));

                Game.Do(() => game.Get<System.Windows.Forms.Timer>("bossWeaponTimer").Start());
                game.Set("_bossDamage", 99);
                await (Task) game.Run("BossHit");
                Assert.Equal(102, game.Get<int>("_points"));
                Assert.False(game.Visible("bossLifeStatus"));
                game.WaitFor(() => game.Get<bool>("_gameOver"));
                Assert.Equal("*** Winner ***", game.Text("gameOverHeader"));
            }
        }

        [Fact]
        public async Task BossWeaponHitsCostEnergyAndTheFifthEndsTheGame()
        {
            using (var game = StartEndGame())
            {
                game.Set("_paused", true);
                Game.Do(() => game.Get<System.Windows.Forms.Timer>("bossWeaponTimer").Stop());
                Game.Do(() => game.Control<PictureBox>("_bossWeapon").Top = 900);
                await (Task) game.Run("BossWeaponHit");
                Assert.Equal(Game.Call(() => game.Control<PictureBox>("_boss").Bottom), Game.Call(() => game.Control<PictureBox>("_bossWeapon").Top));
                Game.Do(() => game.Get<System.Windows.Forms.Timer>("bossWeaponTimer").Start());

                game.Set("_energyLost", 4);
                Game.Do(() =>
                {
                    var ship = game.Control<PictureBox>("_spaceship");
                    game.Control<PictureBox>("_bossWeapon").Location = new Point(ship.Left + 20, ship.Top - 30);
                });
                game.WaitFor(() => game.Get<bool>("_gameOver"));
                Assert.Equal(5, game.Get<int>("_energyLost"));
                Assert.Equal("*** Game Over ***", game.Text("gameOverHeader"));
            }
        }

        [Fact]
        public void BossTouchingTheShipEndsTheGame()
        {
            using (var game = StartEndGame())
            {
                Game.Do(() =>
                {
                    var ship = game.Control<PictureBox>("_spaceship");
                    game.Control<PictureBox>("_boss").Location = new Point(ship.Left, ship.Top - 80);
                });
                game.WaitFor(() => game.Get<bool>("_gameOver"));
                Assert.True(game.Get<int>("_energyLost") < 5);
                Assert.Equal("*** Game Over ***", game.Text("gameOverHeader"));
                game.WaitFor(() => game.Visible("gameOverHeader") && game.Visible("newGameHeader"));

                // The flash hid the planet; a rematch shows it again.
                game.Press(Keys.R);
                Assert.True(game.Visible("_planet"));
            }
        }
    }
}
