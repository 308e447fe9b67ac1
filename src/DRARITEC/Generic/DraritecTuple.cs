/*
 * Small immutable pair and triple classes with a static factory. Values are set only through the
 * constructors, since the setters are private, and the parameterless constructors leave every item
 * at its type's default. Equality is not overridden, so two tuples with equal items still compare
 * unequal unless they are the same object.
 */
namespace DRARITEC.Generic {
	public class DraritecTuple<T1, T2>  {
		public DraritecTuple() {
			First = default(T1);
			Second = default(T2);
		}

		public DraritecTuple(T1 item1, T2 item2) {
			First = item1;
			Second = item2;
		}

		public T1 First { get; private set; }

		public T2 Second { get; private set; }
	}

	public class DraritecTuple<T1, T2, T3> {
		public DraritecTuple() {
			First = default(T1);
			Second = default(T2);
			Third = default(T3);
		}

		public DraritecTuple(T1 item1, T2 item2, T3 item3) {
			First = item1;
			Second = item2;
			Third = item3;
		}

		public T1 First { get; private set; }

		public T2 Second { get; private set; }

		public T3 Third { get; private set; }
	}

	/// <summary>
	/// New infers the type arguments. Example: DraritecTuple.New(1, "a") gives DraritecTuple&lt;int,
	/// string&gt;.
	/// </summary>
	public static class DraritecTuple {
		public static DraritecTuple<T1, T2> New<T1, T2>(T1 item1, T2 item2) {
			return new DraritecTuple<T1, T2>(item1, item2);
		}

		public static DraritecTuple<T1, T2, T3> New<T1, T2, T3>(T1 item1, T2 item2, T3 item3) {
			return new DraritecTuple<T1, T2, T3>(item1, item2, item3);
		}
	}
}
