// A stand-in for the DOTween plug-in: the scripts name its namespaces in their usings but call none
// of it, so the namespaces alone are here.
namespace DG.Tweening { }
namespace DG.Tweening.Core { }
namespace DG.Tweening.Core.Easing { }
namespace DG.Tweening.Plugins { }
namespace DG.Tweening.Plugins.Core { }
namespace DG.Tweening.Plugins.Core.PathCore { }
namespace DG.Tweening.Plugins.Options { }
