/*
 * Checks that disposing a DbObjectScope twice disposes the DBObject it was given only once, using
 * a subclass that counts its Dispose calls.
 */
using Autodesk.AutoCAD.DatabaseServices;
using SplineCurves;
using Xunit;

public class DbObjectScopeTests
{
    private sealed class CountingObject : DBObject
    {
        public int Disposals;

        public override void Dispose()
        {
            Disposals++;
            base.Dispose();
        }
    }

    [Fact]
    public void DisposesItsObjectOnceOnly()
    {
        CountingObject owned = new CountingObject();
        DbObjectScope scope = new DbObjectScope(ObjectId.Null, owned);

        scope.Dispose();
        scope.Dispose();

        Assert.Equal(1, owned.Disposals);
    }
}
