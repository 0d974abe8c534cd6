/// <summary>
/// Pairs an integer amount with a byte unit code; equality, hashing and text use only the amount,
/// so amount 5 with unit 1 equals amount 5 with unit 2.
/// </summary>
internal struct Measurement {
	int value;
	readonly byte unit;
	public Measurement(int amount, byte unitCode) {
		// The field is zeroed first because the struct must be fully assigned before it can call
		// SetValue.
		this.value = 0;
		this.SetValue(amount);
		this.unit = unitCode;
	}
	public int GetValue() {
		return this.value;
	}
	public void SetValue(int amount) {
		this.value = amount;
	}
	public byte GetUnit() {
		return this.unit;
	}
	public override bool Equals(object obj) {
		// A null argument or any non-Measurement object gives null here, so Equals returns false.
		Measurement? l = obj as Measurement?;
		if (l != null) {
			Measurement other = l.GetValueOrDefault();
			return this.IsEqualTo(other);
		}
		return false;
	}
	public bool IsEqualTo(Measurement other) {
		return other.GetValue() == this.GetValue();
	}
	public static bool operator ==(Measurement left, Measurement right) {
		return left.IsEqualTo(right);
	}
	public static bool operator !=(Measurement left, Measurement right) {
		return !(left == right);
	}
	public override int GetHashCode() {
		return this.GetValue().GetHashCode();
	}
	public override string ToString() {
		return this.GetValue().ToString();
	}
}
