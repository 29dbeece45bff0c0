// A stand-in for the ArabicSupport plug-in: AnimationDaddy names its namespace but calls none of it.
namespace ArabicSupport { }
