using UnityEngine;
using Xunit;

// The shot as VC_Shooting.Kick makes it from a swipe (ShootVersion 1): the power swipe gives the touch factor, the
// aiming arrow's heading at the moment of the swipe gives the direction, Player.CalShootParas turns them into the kick
// and Ball flies it. The pitch, goal and keeper are BallTests' (goal line 11 m away, 7.32 m wide, keeper 1 m wide).
[Collection("PlayerLoop")]
public class ShotOutcomeTests
{
    // The arrow swings between the posts (18.4 degrees either side from the spot) and, when the shooter is tired,
    // past them: the same swipe scores with the arrow inside a post and goes wide with it 30 degrees out.
    [Theory]
    [InlineData(10f, BallResult.Goal)]
    [InlineData(30f, BallResult.Fail)]
    public void TheSameSwipeScoresOrMissesAsTheArrowPoints(float arrowAngle, BallResult expected)
    {
        using (new BallTests())
        {
            var ball = Ball.GetBall();
            Player.GetKeeper().IsKinematic = false;
            // A 400 px swipe up the 1080 px touch area, struck at the middle of the ball.
            float touchFactor = 400f / 1080 * Player.GetShooterConfig<float>("AjustPowerSensitivity");
            var arrowForward = Quaternion.Euler(0, arrowAngle, 0) * Vector3.forward;

            Player.GetShooter().CalShootParas(Vector2.zero, touchFactor, arrowForward);
            ball.Shoot();
            for (int tick = 0; tick < 200 && ball.BallResult == BallResult.Unknow; tick++)
            {
                ball.OnFixedUpdate(25);
            }

            Assert.Equal(expected, ball.BallResult);
            Assert.False(ball.CollideKeeper);
        }
    }
}
