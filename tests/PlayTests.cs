using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DarkConquest.Tests
{
    /// <summary>Steering, firing, the alien ship, energy and the drops, in play.</summary>
    public class PlayTests
    {
        private static int Top(Game game, string name) => Game.Call(() => game.Control<PictureBox>(name).Top);

        private static int Left(Game game, string name) => Game.Call(() => game.Control<PictureBox>(name).Left);

        /// <summary>Puts a drop on the ship, where the drop's own loop finds it on its next pass.</summary>
        private static void Drop(Game game, string name) => Game.Do(() =>
        {
            var ship = game.Control<PictureBox>("_spaceship");
            game.Control<PictureBox>(name).Location = ship.Location;
        });

        [Fact]
        public void ArrowsMoveTheShipTwentyPixelsAndAnyReleaseStopsIt()
        {
            using (var game = Game.Start())
            {
                game.Press(Keys.Up);
                Assert.Equal(950, Top(game, "_spaceship"));
                game.Press(Keys.Down);
                Assert.Equal(970, Top(game, "_spaceship"));
                game.Press(Keys.Left);
                Assert.Equal(890, Left(game, "_spaceship"));
                game.Press(Keys.Right);
                Assert.Equal(910, Left(game, "_spaceship"));

                game.KeyDown(Keys.Up);
                game.Press(Keys.Space);
                Assert.False(game.Get<bool>("_goUp"));
            }
        }

        [Fact]
        public void ShipStaysInsideItsBounds()
        {
            using (var game = Game.Start())
            {
                game.Press(Keys.Down);
                Assert.Equal(970, Top(game, "_spaceship"));
                game.Press(Keys.Up, 40);
                Assert.Equal(290, Top(game, "_spaceship"));
                game.Press(Keys.Left, 50);
                Assert.Equal(50, Left(game, "_spaceship"));
                game.Press(Keys.Right, 100);
                Assert.Equal(1730, Left(game, "_spaceship"));
            }
        }

        [Fact]
        public void SpaceFiresARocketThatClimbsAndIsCounted()
        {
            using (var game = Game.Start())
            {
                game.MoveAside();
                game.Press(Keys.Space);
                game.WaitFor(() => game.Text("statusWeaponFiredCounter") == "1 / 100");
                var rocket = game.Get<PictureBox>("pictureRocketWeapon").Image;
                game.WaitFor(() => game.Form.Controls.OfType<PictureBox>().Any(p => p.Image == rocket && p.Top < 970 - 5 - 25));
                Assert.Equal(Color.DeepSkyBlue, Game.Call(() => game.Control<Label>("statusWeaponFiredCounter").ForeColor));
            }
        }

        [Fact]
        public void RocketsWaitOutTheCooldownAndStopAtTheTotal()
        {
            using (var game = Game.Start())
            {
                game.Press(Keys.Space, 3);
                Thread.Sleep(300);
                Assert.Equal(1, game.Get<int>("_weaponFired"));

                game.Set("_weaponFired", 100);
                game.Press(Keys.Space);
                Thread.Sleep(300);
                Assert.Equal(100, game.Get<int>("_weaponFired"));
            }
        }

        [Fact]
        public void AmmunitionTurnsOrangeUnderElevenLeftAndRedWithAWarningAtFive()
        {
            using (var game = Game.Start())
            {
                game.MoveAside();
                game.Set("_weaponFired", 89);
                game.Press(Keys.Space);
                game.WaitFor(() => game.Text("statusWeaponFiredCounter") == "90 / 100");
                Assert.Equal(Color.DarkOrange, Game.Call(() => game.Control<Label>("statusWeaponFiredCounter").ForeColor));

                game.Set("_weaponFired", 94);
                Thread.Sleep(150);
                game.Press(Keys.Space);
                game.WaitFor(() => game.Text("statusWeaponFiredCounter") == "95 / 100");
                Assert.Equal(Color.Red, Game.Call(() => game.Control<Label>("statusWeaponFiredCounter").ForeColor));
                game.WaitFor(() => game.Text("playerMessage") == "Warning!\n\nLow ammunition!");
            }
        }

        [Fact]
        public void AlienShipFollowsTheShipDropsWeaponsAndTwoRocketHitsKillIt()
        {
            using (var game = Game.Start())
            {
                game.MoveAside();
                game.WaitFor(() => Left(game, "_alienShip") < 910 - 50 && Top(game, "_alienShip") > -300 + 50);
                Assert.True(Top(game, "_alienWeapon1") > -300);
                Assert.True(Top(game, "_alienWeapon2") > -300);

                Game.Do(() => game.Control<PictureBox>("_alienShip").Location = new Point(Left(game, "_spaceship"), 120));
                game.Press(Keys.Space);
                Thread.Sleep(200);
                game.Press(Keys.Space);
                game.WaitFor(() => game.Get<int>("_kills") == 1);
                // Held where the kill puts it: the alien ship moves again once it stands aside.
                game.Set("_paused", true);
                Assert.Equal("1", game.Text("statusKillsCounter"));
                Assert.Equal(1, game.Get<int>("_points"));
                game.WaitFor(() => game.Get<System.Timers.Timer>("_alienTimer").Interval == 48);
                Assert.Equal(120 - 400, Top(game, "_alienShip"));
                Assert.Equal(300, System.Math.Abs(Left(game, "_alienShip") - Left(game, "_spaceship")));
            }
        }

        [Fact]
        public void EverySecondHitKillsAndTheAlienSpeedStopsAtTen()
        {
            using (var game = Game.Start())
            {
                game.Set("_paused", true);
                game.Run("AlienHit");
                Assert.Equal(0, game.Get<int>("_kills"));
                Assert.Equal(49, game.Get<System.Timers.Timer>("_alienTimer").Interval);
                game.Run("AlienHit");
                Assert.Equal(1, game.Get<int>("_kills"));
                Assert.Equal(0, game.Get<int>("_alienHits"));

                Game.Do(() => game.Get<System.Timers.Timer>("_alienTimer").Interval = 10);
                game.Run("AlienHit");
                Assert.Equal(10, game.Get<System.Timers.Timer>("_alienTimer").Interval);
            }
        }

        [Fact]
        public void AlienWeaponCostsOnePip()
        {
            using (var game = Game.Start())
            {
                game.WaitFor(() => game.Get<int>("_energyLost") == 1);
                Assert.Equal("▪▪▪▪▫", game.Text("lifeStatusIndicator"));
                Assert.Equal(Color.DeepSkyBlue, Game.Call(() => game.Control<Label>("lifeStatusIndicator").ForeColor));
                // Mono draws no line of text that does not fit in the label.
                var indicator = game.Control<Label>("lifeStatusIndicator");
                Assert.True(Game.Call(() => indicator.PreferredSize.Width <= indicator.Width && indicator.PreferredSize.Height <= indicator.Height));
            }
        }

        [Fact]
        public void EnergyIndicatorTurnsOrangeAtThreeLostAndRedPastThree()
        {
            using (var game = Game.Start())
            {
                game.HoldAlienWeapons();
                game.Set("_energyLost", 3);
                game.Run("UpdateLifeStatus");
                Assert.Equal("▪▪▫▫▫", game.Text("lifeStatusIndicator"));
                Assert.Equal(Color.DarkOrange, Game.Call(() => game.Control<Label>("lifeStatusIndicator").ForeColor));
                game.Set("_energyLost", 4);
                game.Run("UpdateLifeStatus");
                Assert.Equal("▪▫▫▫▫", game.Text("lifeStatusIndicator"));
                Assert.Equal(Color.Red, Game.Call(() => game.Control<Label>("lifeStatusIndicator").ForeColor));
            }
        }

        [Fact]
        public void ShieldDropGivesAForceFieldThatDestroysWeapons()
        {
            using (var game = Game.Start())
            {
                game.MoveAside();
                Game.Do(() => game.Control<PictureBox>("_alienShip").Left = Left(game, "_spaceship"));
                Drop(game, "_shieldDrop");
                game.WaitFor(() => game.Get<bool>("_forceField") && game.Visible("_forceFieldPicture"));
                game.WaitFor(() => game.Text("forceFieldStatus") == "On >> 15");
                Assert.Equal(2, game.Get<int>("_points"));
                Assert.Equal("Weapon shield active", game.Text("playerMessage"));

                var red = game.Get<PictureBox>("pictureShieldRed").Image;
                game.WaitFor(() => game.Control<PictureBox>("_forceFieldPicture").Image == red, 5);
                Assert.Equal(0, game.Get<int>("_energyLost"));
                game.WaitFor(() => game.Text("forceFieldStatus") == "On >> 13");
            }
        }

        [Fact]
        public void ShieldCountdownResumesAfterAPauseBlinksRedAndEndsOff()
        {
            using (var game = Game.Start())
            {
                game.Set("_shieldRemaining", 5);
                Drop(game, "_shieldDrop");
                game.WaitFor(() => game.Text("forceFieldStatus") == "On >> 5");
                game.Press(Keys.P);
                Thread.Sleep(1500);
                Assert.Equal("On >> 5", game.Text("forceFieldStatus"));
                game.Press(Keys.P);

                game.WaitFor(() => game.Text("forceFieldStatus") == "On >> 4");
                game.WaitFor(() => game.Text("forceFieldStatus") == "On >> 3");
                Assert.Equal(Color.Red, Game.Call(() => game.Control<Label>("forceFieldStatus").ForeColor));
                game.WaitFor(() => game.Text("forceFieldStatus") == "Off");
                Assert.False(game.Get<bool>("_forceField"));
                Assert.False(game.Visible("_forceFieldPicture"));
                Assert.InRange(Top(game, "_shieldDrop"), -4096, -4000);
                Assert.True(game.Visible("_shieldDrop"));
                game.WaitFor(() => Top(game, "_shieldDrop") > -4096);
            }
        }

        [Fact]
        public void RocketDropGivesTenRocketsAndTwoPoints()
        {
            using (var game = Game.Start())
            {
                game.HoldAlienWeapons();
                game.MoveAside();
                Drop(game, "_rocketDrop");
                game.WaitFor(() => game.Get<int>("_weaponFiredTotalAmount") == 110);
                Assert.Equal("10 extra rockets", game.Text("playerMessage"));
                game.WaitFor(() => game.Get<int>("_points") == 2);
            }
        }

        [Fact]
        public void EnergyDropGivesAPipBackOnlyWhenEnergyIsLost()
        {
            using (var game = Game.Start())
            {
                game.HoldAlienWeapons();
                game.MoveAside();
                Drop(game, "_energyDrop");
                Thread.Sleep(300);
                Assert.NotEqual(-1024, Top(game, "_energyDrop"));

                game.Set("_energyLost", 2);
                Drop(game, "_energyDrop");
                game.WaitFor(() => game.Get<int>("_energyLost") == 1);
                Assert.Equal("▪▪▪▪▫", game.Text("lifeStatusIndicator"));
                game.WaitFor(() => game.Text("playerMessage") == "Extra energy");
            }
        }

        [Fact]
        public void PlanetScrollsOnePixelEveryHundredMilliseconds()
        {
            using (var game = Game.Start())
            {
                var top = Top(game, "_planet");
                Thread.Sleep(1000);
                var moved = Top(game, "_planet") - top;
                Assert.InRange(moved, 5, 11);
            }
        }

        [Fact]
        public void WarningShowsUnderTheShipInTheDangerZoneWithoutAShield()
        {
            using (var game = Game.Start())
            {
                game.HoldAlienWeapons();
                game.Press(Keys.Up, 29);
                game.WaitFor(() => game.Visible("statusDangerousZone"));
                Assert.Equal("W a r n i n g", game.Text("statusDangerousZone"));
                Assert.Equal(Top(game, "_spaceship") + 100, Game.Call(() => game.Control<Label>("statusDangerousZone").Top));

                game.Set("_forceField", true);
                game.WaitFor(() => !game.Visible("statusDangerousZone"));
                game.Set("_forceField", false);
                game.Press(Keys.Down);
                game.WaitFor(() => !game.Visible("statusDangerousZone"));
            }
        }
    }
}
