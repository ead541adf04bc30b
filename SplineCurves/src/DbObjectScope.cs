/*
 * Ties a DBObject to its ObjectId so that a using block disposes the object.
 */
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace SplineCurves
{
    public sealed class DbObjectScope : IDisposable
    {
		private ObjectId id = ObjectId.Null;

		private DBObject objeto = null;

		public DbObjectScope(ObjectId id, DBObject db)
		{
			this.id = id;
			this.objeto = db;
		}

		public void Dispose()
		{
			// The null check and reset make repeated Dispose calls do nothing.
			if (!object.ReferenceEquals(this.objeto, null))
			{
				this.objeto.Dispose();
				this.objeto = null;
			}
		}
	}
}
