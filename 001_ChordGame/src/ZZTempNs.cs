namespace Android.Webkit { }
