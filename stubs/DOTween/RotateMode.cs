// Stands in for DOTween (DG.Tweening): how DORotate reads its angles. FastBeyond360 turns to them
// without wrapping; WorldAxisAdd adds them to the current ones.
namespace DG.Tweening
{
    public enum RotateMode
    {
        FastBeyond360,
        WorldAxisAdd
    }
}
