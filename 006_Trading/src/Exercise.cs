namespace Trading
{
    // The window of the Exercise menu (MdiTradingEvents) is the position exercise form.
    public class Exercise : frmExercise { public Exercise(MdiTrading Mdi) : base(Mdi) { } }
}
