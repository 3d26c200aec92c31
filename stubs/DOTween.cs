// Stand-in for DOTween (DG.Tweening): AdmobRewardAds only names the namespace in a using.
namespace DG.Tweening
{
}
