using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace DarkConquest.Tests
{
    /// <summary>The keys beside steering and firing, the boxes they open and the screens they show.</summary>
    public class MenuTests
    {
        [Fact]
        public void AboutShowsTheInformationAndEscClosesIt()
        {
            using (var game = Game.Start())
            {
                game.Press(Keys.F1);
                Assert.True(game.Get<bool>("_paused"));
                Assert.True(game.Visible("pictureInformation"));
                Assert.Equal("Dark Conquest - Easy Mode", game.Text("aboutHeader"));
                Assert.Equal("Version 1.0.0.0", game.Text("aboutText"));
                Assert.Equal("pilot@game.example", game.Text("aboutCoder"));
                Assert.Equal("https://www.game.example", game.Text("website"));
                Assert.True(game.Visible("website"));

                game.Press(Keys.Escape);
                Assert.False(game.Visible("pictureInformation"));
                Assert.False(game.Visible("website"));
                Assert.False(game.Get<bool>("_paused"));
            }
        }

        [Fact]
        public void AboutAfterGameOverClosesBackToTheSplash()
        {
            using (var game = Game.Start())
            {
                game.Lose();
                game.Press(Keys.F1);
                Assert.True(game.Visible("pictureInformation"));
                Assert.False(game.Visible("gameOverHeader"));

                game.Press(Keys.Escape);
                Assert.False(game.Visible("pictureInformation"));
                Assert.True(game.Visible("gameOverHeader"));
                Assert.True(game.Visible("newGameHeader"));
                Assert.False(game.Form.IsDisposed);
            }
        }

        [Fact]
        public void WebsiteClickHandsTheAddressToExplorer()
        {
            var log = Path.Combine(Game.Root, "src", "explorer.log");
            File.Delete(log);
            using (var game = Game.Start())
            {
                game.Press(Keys.F1);
                game.Click("website");
                game.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Trim() == "https://www.game.example");
            }
        }

        [Fact]
        public void PauseFreezesThePlayAndResumesIt()
        {
            using (var game = Game.Start())
            {
                game.Press(Keys.P);
                Assert.True(game.Visible("pauseGame"));
                Assert.Equal("Paused", game.Text("pauseGame"));
                var chrono = game.Text("timeElapsedCounter");
                var planet = Game.Call(() => game.Get<PictureBox>("_planet").Top);
                Thread.Sleep(1500);
                Assert.Equal(chrono, game.Text("timeElapsedCounter"));
                Assert.Equal(planet, Game.Call(() => game.Get<PictureBox>("_planet").Top));

                game.Press(Keys.P);
                Assert.False(game.Visible("pauseGame"));
                game.WaitFor(() => Game.Call(() => game.Get<PictureBox>("_planet").Top) > planet);
                game.WaitFor(() => game.Text("timeElapsedCounter") != chrono);

                // A pause and resume at once leaves one planet loop, not two.
                game.Press(Keys.P, 2);
                planet = Game.Call(() => game.Get<PictureBox>("_planet").Top);
                Thread.Sleep(1000);
                Assert.InRange(Game.Call(() => game.Get<PictureBox>("_planet").Top) - planet, 5, 11);
            }
        }

        [Fact]
        public void SoundKeyPausesTheMusicAndResumesIt()
        {
            using (var game = Game.Start())
            {
                game.Press(Keys.S);
                Assert.True(game.Visible("pictureSoundOff"));
                Assert.False(Game.Static<bool>("_sound"));
                Assert.Equal(PlaybackState.Paused, Game.Static<WaveOut>("_waveOutDevice").PlaybackState);

                game.Press(Keys.S);
                Assert.False(game.Visible("pictureSoundOff"));
                Assert.True(Game.Static<bool>("_sound"));
                Assert.Equal(PlaybackState.Playing, Game.Static<WaveOut>("_waveOutDevice").PlaybackState);
            }
        }

        [Fact]
        public void SwitchMusicPlaysTheOtherTheme()
        {
            using (var game = Game.Start())
            {
                var device = Game.Static<WaveOut>("_waveOutDevice");
                game.Press(Keys.A);
                Assert.False(game.Get<bool>("_theme1"));
                Assert.NotSame(device, Game.Static<WaveOut>("_waveOutDevice"));
                Assert.Equal(PlaybackState.Playing, Game.Static<WaveOut>("_waveOutDevice").PlaybackState);
            }
        }

        [Fact]
        public void ThemeThatEndsIsStartedAgain()
        {
            using (var game = Game.Start())
            {
                var device = Game.Static<WaveOut>("_waveOutDevice");
                game.WaitFor(() => device.PlaybackState == PlaybackState.Stopped, 8);
                game.WaitFor(() => device.PlaybackState == PlaybackState.Playing, 3);
            }
        }

        [Fact]
        public async Task EscAsksAndNoResumesYesCloses()
        {
            using (var game = Game.Start())
            {
                var box = Game.Answer("No");
                game.Press(Keys.Escape);
                Assert.Equal("Terminate mission?", await box);
                Assert.False(game.Get<bool>("_paused"));
                Assert.False(game.Form.IsDisposed);

                box = Game.Answer("Yes");
                game.Press(Keys.Escape);
                Assert.Equal("Terminate mission?", await box);
                Assert.True(game.Form.IsDisposed);
            }
        }

        [Fact]
        public async Task CloseButtonAsksAndNoResumesYesCloses()
        {
            using (var game = Game.Start())
            {
                var box = Game.Answer("No");
                Game.Do(() => game.Form.Close());
                Assert.Equal("Terminate mission?", await box);
                Assert.False(game.Form.IsDisposed);
                Assert.False(game.Get<bool>("_paused"));

                box = Game.Answer("Yes");
                Game.Do(() => game.Form.Close());
                Assert.Equal("Terminate mission?", await box);
                Assert.True(game.Form.IsDisposed);
            }
        }

        [Fact]
        public async Task EscAfterGameOverClosesAtOnce()
        {
            using (var game = Game.Start())
            {
                game.Lose();
                var box = Game.Answer("No", 2);
                game.Press(Keys.Escape);
                Assert.True(game.Form.IsDisposed);
                Assert.Null(await box);
                // Nothing runs on the closed form, or its box would take the quit message.
                Assert.False(game.Get<bool>("_paused"));
            }
        }

        [Fact]
        public void GameOverShowsTheSplashAndRematchPlaysAgain()
        {
            using (var game = Game.Start())
            {
                game.Lose();
                Assert.Equal("*** Game Over ***", game.Text("gameOverHeader"));
                Assert.Equal("▫▫▫▫▫", game.Text("lifeStatusIndicator"));
                Assert.True(game.Visible("newGameHeader"));
                game.WaitFor(() => Game.Call(() => game.Control<Label>("newGameHeader").Top) >= 600 - Game.Call(() => game.Control<Label>("newGameHeader").Height) / 2);

                game.Press(Keys.R);
                Assert.False(game.Visible("gameOverHeader"));
                Assert.True(game.Visible("startGameTimer"));
                Assert.Equal("▪▪▪▪▪", game.Text("lifeStatusIndicator"));
                Assert.Equal("0 / 100", game.Text("statusWeaponFiredCounter"));
                Assert.Equal(0, game.Get<int>("_energyLost"));
                game.WaitFor(() => !game.Get<bool>("_paused"));
                Assert.False(game.Get<bool>("_gameOver"));
                game.WaitFor(() => game.Text("timeElapsedCounter") == "00:01");
            }
        }

        [Fact]
        public void KeysThatWaitDuringTheCountdownWhilePausedAndAfterGameOver()
        {
            using (var game = Game.Start(play: false))
            {
                var top = Game.Call(() => game.Get<PictureBox>("_spaceship").Top);
                game.Press(Keys.Escape);
                game.Press(Keys.P);
                game.Press(Keys.F1);
                game.Press(Keys.Space);
                game.Press(Keys.Up);
                Assert.False(game.Get<bool>("_aboutVisible"));
                game.WaitFor(() => !game.Get<bool>("_paused"));

                game.Press(Keys.P);
                game.Press(Keys.Space);
                game.Press(Keys.Up);
                Thread.Sleep(300);
                Assert.Equal(0, game.Get<int>("_weaponFired"));
                Assert.Equal(top, Game.Call(() => game.Get<PictureBox>("_spaceship").Top));

                game.Press(Keys.P);
                game.Lose();
                game.Press(Keys.P);
                game.Press(Keys.Space);
                game.Press(Keys.Up);
                Thread.Sleep(300);
                Assert.False(game.Visible("pauseGame"));
                Assert.Equal(0, game.Get<int>("_weaponFired"));
                Assert.Equal(top, Game.Call(() => game.Get<PictureBox>("_spaceship").Top));
            }
        }
    }
}
